// Stand-in for the phone's Java side, reached through Unity's AndroidJavaClass; there is no JVM here.
// The activity answers the phone's language from LANG; a static call on the game's own class is written to
// standard output (ads, more games, privacy policy, toasts); its `pay`, the app store, always answers unpaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // Messages the Java side sends back with UnitySendMessage: object name, method, value.
        static readonly List<string[]> messages = new List<string[]>();
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        // The activity's getLanguageType: 1 for a Chinese phone, 0 for any other.
        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName != "getLanguageType")
            {
                throw new NotSupportedException(className + "." + methodName);
            }
            string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
            return (T)(object)(lang.StartsWith("zh") ? 1 : 0);
        }

        protected static void UnitySendMessage(string obj, string method, string value) => messages.Add(new[] { obj, method, value });

        internal static void DeliverMessages()
        {
            string[][] due = messages.ToArray();
            messages.Clear();
            foreach (string[] m in due)
            {
                GameObject.Find(m[0])?.SendMessage(m[1], m[2]);
            }
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject => (T)new AndroidJavaObject(className + "." + fieldName);

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
            if (methodName == "pay")
            {
                UnitySendMessage("PayManager", "payFalse", args[0].ToString());
            }
        }
    }
}
