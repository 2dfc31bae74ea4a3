/*
 * Forwards calls from its handler methods to the MyGPGS singleton. Handlers that need two values
 * take them packed in an object array.
 */
using UnityEngine;

public class MyGPGS_Receiver : MonoBehaviour {

    MyGPGS mygpgs = null;

    // Use this for initialization
    void Start () {
        // Read in Start, so a MyGPGS Awake must already have run, or every forward throws.
        mygpgs = MyGPGS.Instance;
    }

    ///////////////common//////////

    public void SignIn_r()
    {
        mygpgs.SignIn();
    }

    public void SignOut_r()
    {
        mygpgs.SignOut();
    }


    public void UnlockAchievement_r(string id)
    {
        mygpgs.UnlockAchievement(id);
    }

    public void IncrementAchievement_r(object[] data)
    {
        // data[0] must be a string and data[1] a boxed long; a boxed int fails the cast.
        mygpgs.IncrementAchievement((string)data[0], (long)data[1]);
    }

    public void ShowAchievements_r()
    {
        mygpgs.ShowAchievements();
    }

    public void SubmitScore_r(object[] data)
    {
        mygpgs.SubmitScore((string)data[0], (long)data[1]);
    }

    public void ShowLeaderboard_r(string id)
    {
        mygpgs.ShowLeaderboard(id);
    }

    public void ShowLeaderboards_r()
    {
        mygpgs.ShowLeaderboards();
    }


    public void EnableDebug_r()
    {
        mygpgs.EnableDebug();
    }

}
