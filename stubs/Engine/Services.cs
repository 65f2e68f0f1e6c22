// Stand-in for the engine's services: Time, Input, Camera, PlayerPrefs (a plain text file), Resources,
// SceneManager, Application, QualitySettings, Debug and Social.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            timeSinceLevelLoad += dt;
        }

        internal static void Reset() => deltaTime = time = timeSinceLevelLoad = 0f;
    }

    /// <summary>The host sets the pointer, Fire1 and keys for one frame.</summary>
    public static class Input
    {
        internal static bool fire1;
        internal static readonly HashSet<string> keys = new HashSet<string>();
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Any button name other than Fire1 just gives false here. Unity throws an
        /// ArgumentException for a button that is not set up in the input settings.
        /// </summary>
        public static bool GetButtonDown(string button) => button == "Fire1" && fire1;
        public static bool GetKeyDown(string key) => keys.Contains(key.ToLowerInvariant());

        internal static void EndFrame()
        {
            fire1 = false;
            keys.Clear();
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject[] tagged = GameObject.FindGameObjectsWithTag("MainCamera");
                // The first tagged object is taken whether or not its Camera is enabled, and this
                // gives null if that object has no Camera. Unity returns the first enabled Camera
                // tagged MainCamera.
                return tagged.Length > 0 ? tagged[0].GetComponent<Camera>() : null;
            }
        }

        /// <summary>Screen and world coordinates are the same here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    /// <summary>Kept in a text file: $ARENA_PREFS, else prefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        public static string FilePath => Environment.GetEnvironmentVariable("ARENA_PREFS") ?? Path.Combine(Directory.GetCurrentDirectory(), "prefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n").Replace("\\\\", "\\");
                    }
                }
                return values;
            }
        }

        internal static void Reload() => values = null;

        public static IEnumerable<KeyValuePair<string, string>> All => Values.OrderBy(p => p.Key, StringComparer.Ordinal);

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Each set rewrites the whole file at once. Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            Save();
        }

        static void Save() =>
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value.Replace("\\", "\\\\").Replace("\n", "\\n")));

        /// <summary>
        /// Any stored text that parses as an integer is read, even one written with SetString.
        /// Unity keeps the type of each value and returns the default for a mismatch.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
            Runtime.Print("[prefs] all deleted");
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => Runtime.LoadResource(path);
        public static T Load<T>(string path) where T : Object => Runtime.LoadResource(path) as T;
    }

    public static class Application
    {
        public static void Quit()
        {
            Runtime.QuitRequested = true;
            Runtime.Print("[app] quit");
        }
    }

    public static class QualitySettings
    {
        static int level = 1;
        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
            Runtime.Print("[quality] level " + index);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Runtime.Print("[log] " + message);
    }

    /// <summary>Goes through the active platform; before one is activated nobody is signed in.</summary>
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get => active ?? (active = new NoPlatform());
            set => active = value;
        }

        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        class NoPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser => this;
            public bool authenticated => false;
            public string id => "0";
            public void Authenticate(Action<bool> callback) => callback?.Invoke(false);

            public void ReportProgress(string achievementID, double progress, Action<bool> callback)
            {
                Runtime.Print("[social] not signed in: progress " + achievementID + " not reported");
                callback?.Invoke(false);
            }

            public void ShowAchievementsUI() => Runtime.Print("[social] not signed in");
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string id { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Runtime.pendingScene = sceneName;
            Runtime.Print("[scene] loading " + sceneName);
        }
    }
}
