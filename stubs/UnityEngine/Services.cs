// Stands in for the Unity engine (UnityEngine): Time, Input, Screen, Application, PlayerPrefs,
// Resources and Debug, fed and read by the host through Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    // The host sets what is down in the coming frame.
    public static class Input
    {
        public static readonly List<Touch> touchList = new List<Touch>();
        public static readonly HashSet<string> keysDown = new HashSet<string>();
        public static bool escapeUp, mouseDown;
        public static Vector3 mousePosition { get; set; }
        // The device's rotation away from its natural orientation, as its sensor reports it.
        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;

        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int index) => touchList[index];
        /// <summary>
        /// Only button 0 can report a press here, while Unity reports each mouse button.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKeyDown(string name) => keysDown.Contains(name);
        /// <summary>
        /// Only Escape can report a release here, while Unity's GetKeyUp works for any key.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Escape && escapeUp;
    }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 800;
        /// <summary>
        /// The fullscreen argument is ignored here, while Unity switches the window mode with it.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static int targetFrameRate { get; set; } = -1;

        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        /// <summary>
        /// Only logs the address here; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Log("[url] " + url);
        public static void Quit() { Engine.Log("[quit]"); Engine.quitRequested = true; }
    }

    // Kept in a text file, one key=value line each, written on Save and when the game quits.
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (var line in File.ReadAllLines(path))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                return values;
            }
        }

        // Forgets what was read, so the next call reads the file at path again.
        public static void Reload() => values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key) =>
            Values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
        public static float GetFloat(string key) =>
            Values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) ? v : "";
        public static IEnumerable<KeyValuePair<string, string>> All => Values.OrderBy(p => p.Key, StringComparer.Ordinal);

        public static void Save() =>
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value.Replace("\n", " ")));
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // The host registers what its scenes ship under Resources.
        public static void Add(string path, Object asset) => assets[path] = asset;

        public static Object Load(string path, Type type) =>
            assets.TryGetValue(path, out var o) && type.IsInstanceOfType(o) ? o : null;

        public static Object[] LoadAll(string path, Type type) =>
            assets.Where(p => p.Key.StartsWith(path + "/") && type.IsInstanceOfType(p.Value)).Select(p => p.Value).ToArray();
    }

    public static class Debug
    {
        /// <summary>
        /// Draws nothing here; in Unity it draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
