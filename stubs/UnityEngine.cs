// Stand-in for the Unity engine, not the engine: only what AdManager and example/ call.
using System;

namespace UnityEngine {
    public class Object {
        public string name;

        // No scenes are loaded here, so there is nothing to keep alive.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject { get; internal set; }
    }

    public class GameObject : Object {
        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : MonoBehaviour, new() {
            return new T { gameObject = this };
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs {
        // Nothing is saved here, so every key gives its default.
        public static int GetInt(string key, int defaultValue) { return defaultValue; }
    }

    public static class Random {
        private static readonly System.Random random = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) { return random.Next(min, max); }
    }
}
