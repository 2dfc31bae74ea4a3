// Stand-in for the Unity engine: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;
        /// <summary>
        /// The stub marks the object dead at once, whereas Unity destroys it only at the end of the
        /// frame.
        /// </summary>
        public static void Destroy(Object o) => o.destroyed = true;
        public static void DontDestroyOnLoad(Object o) { }
    }

    public class GameObject : Object
    {
        readonly List<MonoBehaviour> components = new();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method, public or not, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // The stub ignores a message that no component handles, while Unity by default logs an
            // error for it.
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Social
    {
        public static ISocialPlatform Active;
        public static ILocalUser localUser => Active;
        public static void ReportProgress(string id, double progress, Action<bool> callback) => Active.ReportProgress(id, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }

    // The Java bridge: a call goes by name to the method of the Java object's stand-in.
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
        public T Call<T>(string methodName, params object[] args) => (T)GetType().GetMethod(methodName).Invoke(this, args);
    }

    // Gives the current activity.
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className) { }
        /// <summary>
        /// The stub ignores the class and field names and always returns the current activity.
        /// </summary>
        public T GetStatic<T>(string fieldName) => (T)(object)com.unity3d.player.UnityPlayerActivity.currentActivity;
    }
}

namespace UnityEngine.SocialPlatforms
{
    // The platform is its own local user.
    public interface ISocialPlatform : ILocalUser
    {
        void ReportProgress(string id, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform { }
}
