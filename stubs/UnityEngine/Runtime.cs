// Stand-in for the Unity engine's static services: PlayerPrefs (in memory for the run), Time, Input,
// Application, Resources, Debug, Random, and the coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Time
    {
        internal static double now;

        public static float timeScale = 1;
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void Quit()
        {
            Debug.Log("Application quit");
            Engine.quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // This only logs the address. Unity opens it in the browser.
            Debug.Log("Open URL: " + url);
        }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/NAME.json beside the program as a TextAsset; null if there is none.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            // Any type but TextAsset gives null here, unlike Unity, which loads other asset types
            // too.
            if (systemTypeInstance != typeof(TextAsset) || !File.Exists(file))
                return null;
            TextAsset asset = new TextAsset();
            asset.name = path;
            asset.text = File.ReadAllText(file);
            return asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>From min up to but not including max.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int yieldFrame;
        internal double resumeAt;
        internal bool done;
    }
}
