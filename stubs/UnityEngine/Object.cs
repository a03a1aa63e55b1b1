// Stand-in for the Unity engine's objects, components and frame loop, which no registry serves.
// It holds only what the game's scripts call and what a host needs to build a scene and run its frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => (this is Component c ? c.gameObject.name : name) + " (" + GetType().FullName + ")";

        /// <summary>
        /// Only a GameObject is handled: it is destroyed at once, without OnDisable or OnDestroy,
        /// and any other object is ignored. Unity instead destroys at the end of the frame, calls
        /// both, and removes a component passed on its own.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                go.Destroy();
            }
        }

        // Nothing to do: no scene is unloaded here.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);

        public bool active { get => activeInHierarchy; set => SetActive(value); }

        public static GameObject Find(string name) => all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy)
            {
                b.Enable();
            }
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
            {
                Activate(value);
            }
        }

        // Runs Awake and OnEnable, or OnDisable, on the behaviours that this change turns on or off.
        void Activate(bool on)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                if (on) b.Enable(); else b.Call("OnDisable");
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) child.gameObject.Activate(on);
            }
        }

        /// <summary>
        /// A behaviour without the method is skipped silently. Unity's default SendMessage logs an
        /// error when no component receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                b.Call(methodName, value);
            }
        }

        internal void Destroy()
        {
            destroyed = true;
            all.Remove(this);
            components.ForEach(c => c.destroyed = true);
            transform.children.ForEach(t => t.gameObject.Destroy());
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform Find(string n) => children.FirstOrDefault(t => t.gameObject.name == n);

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            if (!includeInactive && !gameObject.activeInHierarchy)
            {
                return new T[0];
            }
            return gameObject.components.OfType<T>()
                .Concat(children.SelectMany(t => t.GetComponentsInChildren<T>(includeInactive))).ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
        static readonly List<Action> invokes = new List<Action>();
        bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        /// <summary>
        /// The delay is ignored: the call runs at the next RunFrame. Unity waits `time` seconds.
        /// </summary>
        public void Invoke(string methodName, float time) => invokes.Add(() => { if (this) Call(methodName); });

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (this) Call("OnEnable");
        }

        internal void Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length == 0 ? null : args);
        }

        // Runs one frame: pending Start calls, due Invoke calls, then the messages that the phone's side sent back.
        public static void RunFrame()
        {
            foreach (MonoBehaviour b in GameObject.all.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray())
            {
                if (b && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    b.Call("Start");
                }
            }
            Action[] due = invokes.ToArray();
            invokes.Clear();
            foreach (Action a in due) a();
            AndroidJavaObject.DeliverMessages();
        }
    }
}
