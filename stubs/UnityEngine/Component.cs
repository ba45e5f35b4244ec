// A stand-in for Unity's Component, MonoBehaviour and Collider2D, not Unity's code: only what the game calls.
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Unity finds a script's messages (Awake, Start, Update, OnTriggerEnter2D) by name, private ones too.
        internal void Call(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.GetParameters().Length == args.Length) method.Invoke(this, args);
        }
    }

    public class Collider2D : Component
    {
    }
}
