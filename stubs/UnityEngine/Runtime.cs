// Stand-in for the Unity engine's runtime services (Time, Input, KeyCode, PlayerPrefs, Application,
// SystemLanguage, Debug); the host sets the input and steps the frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>
    /// Only these three keys exist, unlike Unity's full KeyCode list, so Host's key command parses
    /// just None, A and C.
    /// </summary>
    public enum KeyCode
    {
        None,
        A,
        C
    }

    public static class Input
    {
        static bool s_Held;
        static bool s_Down;
        static List<KeyCode> s_Keys = new List<KeyCode>();

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && s_Held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_Down;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        public static void SetMouse(Vector3 position, bool held)
        {
            mousePosition = position;
            s_Down = held && !s_Held;
            s_Held = held;
        }

        public static void PressKey(KeyCode key)
        {
            s_Keys.Add(key);
        }

        internal static void EndFrame()
        {
            s_Down = false;
            s_Keys.Clear();
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return s_Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Ints[key] = value;
        }

        public static void DeleteAll()
        {
            s_Ints.Clear();
        }

        /// <summary>
        /// Does nothing, so values live only in memory for this run, unlike Unity, which writes
        /// them to storage.
        /// </summary>
        public static void Save()
        {
        }
    }

    public enum SystemLanguage
    {
        English,
        French,
        German,
        Italian,
        Spanish,
        Portuguese
    }

    public static class Application
    {
        public static int loadedLevel = -1;
        public static int targetFrameRate;
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        public static void LoadLevel(int index)
        {
            Engine.s_Load = index;
        }

        public static void Quit()
        {
            Engine.Quitted = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
