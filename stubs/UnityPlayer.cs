// Stand-in for the game's Android activity, with device and server copies of cloud saves.
using System.Collections.Generic;
using UnityEngine;

namespace com.unity3d.player;

public class UnityPlayerActivity : AndroidJavaObject
{
    public static UnityPlayerActivity currentActivity = new();

    readonly Dictionary<int, string> device = new(), server = new();
    bool started = true, downloaded;

    // While stopped, saves are held on the device.
    public void SaveState(int key, string data)
    {
        device[key] = data;
        if (started) server[key] = data;
    }

    // Settles a difference as asked; the server's copy where the device has none.
    public void LoadState(int key, bool resolveFromServer)
    {
        if (!started) return;
        if (!device.TryGetValue(key, out string data) || resolveFromServer && server.ContainsKey(key)) server.TryGetValue(key, out data);
        if (data != null) device[key] = server[key] = data;
        downloaded = true;
    }

    public string GetData(int key) => device.GetValueOrDefault(key);
    public bool IsDownloaded() => downloaded;
    public void OnStart() => started = true;
    public void OnStop() => started = false;
}
