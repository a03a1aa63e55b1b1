// Stand-in for the Unity engine's assets, preferences and log, which no registry serves:
// PlayerPrefs are kept in memory, and Resources reads image files from the folder Resources beside the running program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Resources
    {
        // One Sprite per PNG file in Resources/<path>, named after the file, its size read from the PNG header.
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (systemTypeInstance != typeof(Sprite) || !Directory.Exists(dir))
            {
                return new Object[0];
            }
            return Directory.GetFiles(dir, "*.png").OrderBy(f => f).Select(f =>
            {
                byte[] head = new byte[24];
                using (FileStream s = File.OpenRead(f)) s.ReadExactly(head);
                return new Sprite
                {
                    name = Path.GetFileNameWithoutExtension(f),
                    textureRect = new Rect(0, 0, BigEndian(head, 16), BigEndian(head, 20))
                };
            }).ToArray<Object>();
        }

        static int BigEndian(byte[] b, int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
    }

    public class Sprite : Object
    {
        public Rect textureRect;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class Font : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
