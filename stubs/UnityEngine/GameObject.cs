// A stand-in for Unity's GameObject, not Unity's code: only what the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly bool inScene;

        public GameObject(string name) : this(name, true) { }

        // A prefab's object (inScene false) stays out of the scene: it gets no messages.
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            Attach(new Transform());
            if (inScene) Engine.objects.Add(this);
        }

        // A destroyed object's transform throws, as in Unity.
        public Transform transform => destroyed ? throw new MissingReferenceException(name) : (Transform)components[0];

        public GameObject gameObject => this;

        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, where activating an object awakens scripts that have not yet had Awake,
        /// this only sets the flag.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (inScene && activeInHierarchy && component is MonoBehaviour behaviour) behaviour.Call("Awake");
            return component;
        }

        // Calls the method of that name on every script of this object, as Unity's SendMessage.
        public void SendMessage(string methodName, object value)
        {
            // With no receiver this does nothing, while Unity's default SendMessage logs an error.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        internal void Awaken()
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call("Awake");
            foreach (Transform child in transform.children.ToList()) child.gameObject.Awaken();
        }

        internal void Remove()
        {
            Engine.objects.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.Remove();
            destroyed = true;
        }
    }
}
