/*
 * Keeps one persistent MonoBehaviour that routes Google Play Games sign-in, achievement,
 * leaderboard and cloud-save calls. Awake keeps the first instance, destroys later copies and
 * caches the current Unity Android activity in a static field. Pause handling and the cloud
 * methods call that activity by Java method name. Achievement and score calls go through Social or
 * PlayGamesPlatform and only log their callback result. Social routes to Play Games only after the
 * platform is activated, as PlayGamesPlatformActivate does.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using GooglePlayGames;

public class MyGPGS : MonoBehaviour {

    /// <summary>
    /// The surviving instance; Instance returns null until some Awake has run.
    /// </summary>
    private static MyGPGS s_Controller;


    /// <summary>
    /// Set only in Awake; SaveToCloud, LoadFromCloud and GetData use it without a null check, so
    /// they must run after Awake.
    /// </summary>
    private static AndroidJavaObject jo; // android function object

    private static Action<bool> hm;

    public static MyGPGS Instance
    {
        get
        {
            return s_Controller;
        }
    }


    void Awake()
    {


        // A Unity object tests false when null or destroyed, so later copies, such as one from a
        // reloaded scene, destroy themselves before overwriting the static fields.
        if (s_Controller)
        {
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
        s_Controller = this;
        // The calls made through this object name Java methods, so SaveState, LoadState, GetData,
        // IsDownloaded, OnStop and OnStart must exist on the activity.
        jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

    }

    void OnApplicationPause(bool on)
    {
        if (jo == null) return;
        // Pausing calls OnStop and resuming calls OnStart; nothing is sent before Awake has cached
        // the activity.
        jo.Call(on ? "OnStop" : "OnStart");
    }

    //////////////////////////////공통////////////////////////



    public void SignIn()
    {

        Debug.Log("MyGPGS.SignIn");
        // The result is only logged, so callers learn the sign-in state later through IsSignedIn.
        Social.localUser.Authenticate((bool success) => {
            Debug.Log("Signed: " + success);
        }
        );
    }

    public void SignOut()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    public bool IsSignedIn()
    {
        return PlayGamesPlatform.Instance.IsAuthenticated();
    }

    public void UnlockAchievement(string id)
    {
        Debug.Log("MyGPGS.UnlockAchievement");
        // A progress of 100 reports the achievement as fully unlocked.
        Social.ReportProgress(id, 100.0f, (bool success) => {
            Debug.Log("UnlockAchievement[" + id + "]: " + success);
        }
        );
    }

    public void IncrementAchievement(string id, long count)
    {
        Debug.Log("MyGPGS.IncrementAchievement");
        // The long is narrowed to int, so 2147483648 arrives as -2147483648.
        PlayGamesPlatform.Instance.IncrementAchievement(id, (int)count, (bool success) => {
            Debug.Log("IncrementAchievement[" + id + "]: " + success);
        });
    }

    public void ShowAchievements()
    {
        Debug.Log("MyGPGS.ShowAchievements");
        Social.ShowAchievementsUI();
    }

    public void SubmitScore(string id, long count)
    {
        Debug.Log("MyGPGS.SubmitScore");
        Social.ReportScore(count, id, (bool success) => {
            Debug.Log("ReportScore[" + id + "]: " + success);
        });
    }

    public void ShowLeaderboard(string id)
    {
        Debug.Log("MyGPGS.ShowLeaderboard");
        PlayGamesPlatform.Instance.ShowLeaderboardUI(id);
    }

    public void ShowLeaderboards()
    {
        Debug.Log("MyGPGS.ShowLeaderboards");
        PlayGamesPlatform.Instance.ShowLeaderboardUI();
    }


    //////////////////////////////공통////////////////////////
    //////////////////////////////안드로이드////////////////////////

    public void SaveToCloud(int key, string data)
    {
        jo.Call("SaveState", key, data);
    }

    public void LoadFromCloud(int key, bool resolveFromServer)
    {
        // Starts a load on the activity; IsDownloaded and GetData query the activity for results
        // afterward.
        jo.Call("LoadState", key, resolveFromServer);
    }

    public string GetData(int key)
    {        
        return jo.Call<string>("GetData", key);
    }

    public bool IsDownloaded()
    {
        // Returns false instead of throwing when no activity has been cached.
        if (jo == null) return false;
        return jo.Call<bool>("IsDownloaded");
    }

    //////////////////////////////안드로이드////////////////////////


    //////////////////////////////debug//////////////////////////////

    public void EnableDebug()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
    }

    //////////////////////////////debug//////////////////////////////

}
