// Stand-in for Unity's platform services: Input (set by the host), PlayerPrefs (kept in
// playerprefs.txt in the current folder), Resources (text assets beside the program), Debug (the
// console), the Android bridge (the activity prints its calls and shows no ad) and the attributes
// the scripts wear. Leaves out touch, other keys and buttons, and every other asset type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        static bool mouseWasHeld;
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseHeld && !mouseWasHeld;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        internal static void EndFrame()
        {
            mouseWasHeld = mouseHeld;
            pressed.Clear();
        }

        internal static void Reset()
        {
            mouseHeld = false;
            EndFrame();
        }
    }

    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Rewrites the whole file on every set, unlike Unity, which holds changes in memory
            // until Save or quit.
            File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue)
        {
            // Parses whatever string is stored, so a value saved with SetString reads back as an
            // int here, unlike Unity, which gives the default.
            return int.TryParse(GetString(key, null), out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
            File.Delete(FileName);
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("activity: " + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            // Ignores the field name and returns a new object, unlike Unity, which reads the Java
            // static field.
            return new T();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
