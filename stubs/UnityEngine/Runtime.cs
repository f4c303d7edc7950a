// Stand-in for the Unity engine: prefs kept in a plain file, time, the phone's tilt and the app.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> prefs = File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => prefs.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => prefs[key] = value;

        public static void Save() => File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Unlike Unity, which counts rendered frames, this only grows as a stub coroutine steps.
        /// </summary>
        public static int frameCount { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 acceleration;
    }

    public static class Application
    {
        public static bool isPlaying { get; private set; } = true;

        public static void Quit() => isPlaying = false;
    }
}
