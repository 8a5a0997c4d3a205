// Stand-in for the Unity engine: Time, PlayerPrefs, Application, Debug, Screen, Input and
// QualitySettings, on the clock and the data folder that UnityStandIn.Player keeps.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityStandIn;

namespace UnityEngine
{
    /// <summary>
    /// Time's fields are written only by Player, which also applies timeScale; Input, Screen and
    /// Application answer from Player's state or from fixed values, not from a device.
    /// </summary>
    public static class Time
    {
        internal static float sTime;
        internal static float sDeltaTime;
        internal static float sLevelLoadTime;
        internal static float sRealtime;

        public static float time { get { return sTime; } }

        public static float deltaTime { get { return sDeltaTime; } }

        public static float timeScale { get; set; } = 1f;

        public static float timeSinceLevelLoad { get { return sTime - sLevelLoadTime; } }

        public static float realtimeSinceStartup { get { return sRealtime; } }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> sValues = new Dictionary<string, JsonElement>();
        private static string sFile;
        internal static bool sDirty;

        internal static void Open(string pFile)
        {
            sFile = pFile;
            sValues = File.Exists(pFile)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(pFile))
                : new Dictionary<string, JsonElement>();
            sDirty = false;
        }

        /// <summary>
        /// Unlike Unity's public PlayerPrefs.Save, this one is internal, and Player calls it at the
        /// end of every frame and on Quit.
        /// </summary>
        internal static void Save()
        {
            if (sDirty && sFile != null)
                File.WriteAllText(sFile, JsonSerializer.Serialize(sValues));
            sDirty = false;
        }

        // Each value keeps its type: "i" whole numbers, "f" floats, "s" strings.
        private static void Set(string key, string type, object value)
        {
            sValues[key] = JsonSerializer.SerializeToElement(new Dictionary<string, object> { { type, value } });
            sDirty = true;
        }

        private static bool TryGet(string key, string type, out JsonElement value)
        {
            value = default(JsonElement);
            return sValues.TryGetValue(key, out JsonElement lEntry) && lEntry.TryGetProperty(type, out value);
        }

        public static void SetInt(string key, int value) { Set(key, "i", value); }

        public static void SetFloat(string key, float value) { Set(key, "f", value); }

        public static void SetString(string key, string value) { Set(key, "s", value); }

        public static int GetInt(string key)
        {
            return TryGet(key, "i", out JsonElement v) ? v.GetInt32() : 0;
        }

        public static float GetFloat(string key)
        {
            return TryGet(key, "f", out JsonElement v) ? v.GetSingle() : 0f;
        }

        public static string GetString(string key)
        {
            return TryGet(key, "s", out JsonElement v) ? v.GetString() : "";
        }
    }

    public static class Application
    {
        public static string persistentDataPath { get { return Player.DataFolder; } }

        public static void LoadLevel(int index)
        {
            Player.RequestLevel(index);
        }

        public static int loadedLevel { get { return Player.LoadedLevel; } }

        public static int targetFrameRate { get; set; }

        public static void OpenURL(string url)
        {
            // Only writes a line to Player.Output, where Unity would open the address in a
            // browser.
            Player.Output.WriteLine("open URL: " + url);
        }

        public static void Quit()
        {
            Player.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Log.WriteLine(message);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed width, unlike Unity, which reports the real screen.
        /// </summary>
        public static int width { get { return 1280; } }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        // The start taps items by name; no pointer moves.
        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && Player.EscapeDown;
        }

        // A click of the start is a tap: pressed in one frame and released in the next.
        public static bool GetMouseButtonDown(int button) { return button == 0 && Player.Tapped; }

        public static bool GetMouseButton(int button) { return button == 0 && Player.Tapped; }

        public static bool GetMouseButtonUp(int button) { return button == 0 && Player.Released; }
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }
}
