// Stand-in for the Play Games plugin and service: state in memory, UI written through Debug.Log.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance;

        bool signedIn;
        readonly Dictionary<string, double> achievements = new();
        readonly Dictionary<string, long> scores = new();

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => Instance = new();
        public static void Activate() => Social.Active = Instance;
        /// <summary>
        /// Sign-in here always succeeds and calls back at once, unlike the plugin, where the
        /// callback can come later or report failure.
        /// </summary>
        public void Authenticate(Action<bool> callback) => callback(signedIn = true);
        public void SignOut() => signedIn = false;
        public bool IsAuthenticated() => signedIn;

        // While signed out nothing is kept and every callback gets false.
        public void ReportProgress(string id, double progress, Action<bool> callback)
        {
            if (signedIn) achievements[id] = progress;
            callback(signedIn);
        }

        public void IncrementAchievement(string id, int steps, Action<bool> callback)
        {
            if (signedIn) achievements[id] = achievements.GetValueOrDefault(id) + steps;
            callback(signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn) scores[board] = score;
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            foreach (var achievement in achievements) Debug.Log("Achievement " + achievement.Key + ": " + achievement.Value);
        }

        public void ShowLeaderboardUI(string board) => Debug.Log("Leaderboard " + board + ": " + scores.GetValueOrDefault(board));

        public void ShowLeaderboardUI()
        {
            foreach (string board in scores.Keys) ShowLeaderboardUI(board);
        }
    }
}
