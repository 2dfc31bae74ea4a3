// The engine's part: builds the scene, then makes each input line a call.
using System;
using System.Linq;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Adds the components to one GameObject and then sends Awake to every component before any
    /// gets Start. Each message reaches the components in the order they were added.
    /// </summary>
    public static GameObject BuildScene(string fullApiKey)
    {
        GameObject scene = new();
        scene.AddComponent<PlayGamesPlatformActivate>();
        scene.AddComponent<SoomlaSetApiKey>().fullApiKey = fullApiKey;
        scene.AddComponent<MyGPGS>();
        scene.AddComponent<MyGPGS_Receiver>();
        scene.SendMessage("Awake");
        scene.SendMessage("Start");
        return scene;
    }

    static void Main()
    {
        // If FULL_API_KEY is unset, this passes null as the key.
        var scene = BuildScene(Environment.GetEnvironmentVariable("FULL_API_KEY"));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank or all-space lines are skipped.
            if (words.Length == 0) continue;
            // This looks up only public methods of MyGPGS by exact name. Any other first word
            // falls through and is sent to the scene as a message.
            var method = typeof(MyGPGS).GetMethod(words[0]);
            if (method != null)
            {
                // Each parameter takes the next word, converted to its type. For example, "GetData
                // 1" calls GetData(1) and prints the string it returns. Too few words throw
                // IndexOutOfRangeException, and extra words are ignored.
                object result = method.Invoke(MyGPGS.Instance, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType)).ToArray());
                if (method.ReturnType != typeof(void)) Console.WriteLine(result);
            }
            else if (words.Length == 1) scene.SendMessage(words[0]);
            else if (words.Length == 2) scene.SendMessage(words[0], bool.TryParse(words[1], out bool on) ? on : words[1]);
            else scene.SendMessage(words[0], new object[] { words[1], long.Parse(words[2]) });
        }
    }
}
