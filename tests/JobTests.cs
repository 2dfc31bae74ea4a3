/*
 * These tests drive the scene through its messages as Program does and check the stub platform's
 * state and the console output. xUnit builds a new JobTests for each test. Field initializers run
 * before the constructor body, so output from Awake and Start goes to the old console. Only what a
 * test itself triggers lands in log.
 */
using System;
using System.IO;
using System.Reflection;
using GooglePlayGames;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class JobTests
{
    readonly StringWriter log = new();
    readonly GameObject scene = Program.BuildScene("full key");
    readonly MyGPGS gpgs = MyGPGS.Instance;

    public JobTests() => Console.SetOut(log);

    /// <summary>
    /// A single value is passed as is. Several values are packed into one object[], like Program's
    /// three-word branch.
    /// </summary>
    void Send(string message, params object[] values) => scene.SendMessage(message, values.Length == 1 ? values[0] : values);

    [Fact]
    public void FirstStaysInstanceAndCopyDestroysItself()
    {
        // The GameObject's bool conversion is false once Destroy has marked it.
        Assert.False(Program.BuildScene(""));
        Assert.Same(gpgs, MyGPGS.Instance);
    }

    [Fact]
    public void StoreGetsFullKey() => Assert.Equal("full key", StoreSettings.AndroidPublicKey);

    [Fact]
    public void SignInAndOut()
    {
        Send("SignIn_r");
        Assert.True(gpgs.IsSignedIn());
        Send("SignOut_r");
        Assert.False(gpgs.IsSignedIn());
    }

    [Fact]
    public void Achievements()
    {
        Send("UnlockAchievement_r", "a");
        Send("SignIn_r");
        Send("UnlockAchievement_r", "a");
        Send("IncrementAchievement_r", "b", 2L);
        Send("ShowAchievements_r");
        // The unlock sent before sign-in gets false from the platform callback.
        Assert.Contains("[a]: False", $"{log}");
        // The unlock stores 100. The increment starts from 0 and adds 2.
        Assert.Contains("Achievement a: 100\nAchievement b: 2", $"{log}");
        // The boxed int 4 stands where a long is expected. This fails inside the invoked method,
        // and reflection wraps the InvalidCastException in TargetInvocationException.
        Assert.IsType<InvalidCastException>(Assert.Throws<TargetInvocationException>(() => Send("IncrementAchievement_r", "b", 4)).InnerException);
    }

    [Fact]
    public void Scores()
    {
        Send("SignIn_r");
        Send("SubmitScore_r", "x", 10L);
        Send("SubmitScore_r", "y", 20L);
        Send("ShowLeaderboard_r", "x");
        Send("ShowLeaderboards_r");
        Assert.Contains("x: 10\nMyGPGS.ShowLeaderboards\nLeaderboard x: 10\nLeaderboard y: 20", $"{log}");
    }

    [Fact]
    public void EnableDebug()
    {
        // DebugLogEnabled is static and shared across tests, so it is reset before the check.
        PlayGamesPlatform.DebugLogEnabled = false;
        Send("EnableDebug_r");
        Assert.True(PlayGamesPlatform.DebugLogEnabled);
    }

    [Fact]
    public void CloudSave()
    {
        Assert.False(gpgs.IsDownloaded());
        gpgs.SaveToCloud(1, "hello");
        gpgs.LoadFromCloud(1, true);
        Assert.True(gpgs.IsDownloaded());
        Assert.Equal("hello", gpgs.GetData(1));
        // A save made while paused goes only to the device copy. The server copy stays "hello", so
        // loading with fromServer true brings back "hello", while false keeps "paused".
        foreach (bool fromServer in new[] { true, false })
        {
            Send("OnApplicationPause", true);
            gpgs.SaveToCloud(1, "paused");
            Send("OnApplicationPause", false);
            gpgs.LoadFromCloud(1, fromServer);
            Assert.Equal(fromServer ? "hello" : "paused", gpgs.GetData(1));
        }
    }
}
