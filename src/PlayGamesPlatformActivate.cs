/*
 * On Awake, builds a default client configuration, turns on debug logging and then activates Play
 * Games as the Social platform.
 */
using GooglePlayGames;
using UnityEngine;
using GooglePlayGames.BasicApi;


public class PlayGamesPlatformActivate : MonoBehaviour
{

    void Awake()
    {


        PlayGamesClientConfiguration clientConfig = new PlayGamesClientConfiguration.Builder().Build();


        PlayGamesPlatform.InitializeInstance(clientConfig);


        PlayGamesPlatform.DebugLogEnabled = true;


        PlayGamesPlatform.Activate();
    }
}
