// Stand-in for the game engine's application, settings, time, screen, input and GUI, not the
// engine: levels load through Player, PlayerPrefs live in a plain text file, nothing is drawn.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Builds the level registered under index at the end of this frame.</summary>
        public static void LoadLevel(int index)
        {
            Player.Say("level", $"loading {index}");
            Player.pendingLevel = index;
        }

        public static void OpenURL(string url) => Player.Say("url", $"{url}");

        public static void Quit()
        {
            Player.Say("quit", $"the application quits");
            Player.QuitCalled = true;
        }
    }

    /// <summary>Kept in memory, loaded from PlayerPrefs.txt in the working directory when first used.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('\t')).ToDictionary(f => f[0], f => f[1] == "int" ? int.Parse(f[2]) : (object)f[2])
            : new Dictionary<string, object>();

        public static string GetString(string key) => Values.TryGetValue(key, out var value) && value is string text ? text : "";

        public static void SetString(string key, string value) => Values[key] = value;

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) && value is int number ? number : 0;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void DeleteAll() => Values.Clear();

        public static void Save() => File.WriteAllLines(FileName, Values.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));
    }

    /// <summary>The player runs 60 frames a second of game time.</summary>
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime => timeScale / 60f;

        public static float time => (float)Player.now;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public enum KeyCode
    {
        Escape = 27,
        Space = 32
    }

    public static class Input
    {
        internal static KeyCode? key;
        internal static bool mouseDown;

        /// <summary>True in the frame where a key is pressed or the mouse goes down.</summary>
        public static bool anyKeyDown => key.HasValue || mouseDown;

        public static bool GetKeyDown(KeyCode key) => Input.key == key;
    }

    public static class Debug
    {
        public static void Log(object message) => Player.Say("log", $"{message}");
    }

    /// <summary>Records what is drawn for the frame; draws nothing.</summary>
    public static class GUI
    {
        internal static Vector3? pressedAt, releasedAt;
        internal static string pressedOn;

        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image) => Player.Draw("DrawTexture", position, image?.name);

        public static void Box(Rect position, string text, GUIStyle style) => Player.Draw("Box", position, style.name);

        /// <summary>
        /// True in the frame where the mouse is released inside the rect after it was pressed on this
        /// button, drawn in the frame of the press; the first button in drawing order takes a press.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Player.Draw("Button", position, style.name);
            if (pressedAt is Vector3 down && position.Contains(down)) pressedOn ??= style.name;
            return pressedOn == style.name && releasedAt is Vector3 up && position.Contains(up);
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
        public string name;
    }
}
