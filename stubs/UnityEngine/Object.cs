// A stand-in for Unity's Object, not Unity's code: only what the game calls.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Clone((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            // Only the turn about z survives here, taken from the quaternion's z and w as twice
            // their angle, whereas Unity's Instantiate applies the whole 3D rotation.
            copy.transform.eulerAngles = new Vector3(0, 0, 2 * (float)(Math.Atan2(rotation.z, rotation.w) * 180 / Math.PI));
            copy.Awaken();
            return copy;
        }

        // Copies a prefab's objects, their components with their public fields, and their children.
        static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.activeSelf = original.activeSelf;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localAngle = original.transform.localAngle;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                if (component is Transform) continue;
                Component added = (Component)Activator.CreateInstance(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(added, field.GetValue(component));
                }
                copy.Attach(added);
            }
            foreach (Transform child in original.transform.children)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }

        // The game destroys only whole objects; one already destroyed is left alone, as in Unity.
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            if (gameObject.destroyed) return;
            // The object leaves Engine.objects at once, so later lookups in the same frame no
            // longer see it, whereas Unity's Destroy takes effect only after the current frame's
            // updates.
            gameObject.transform.SetParent(null, true);
            gameObject.Remove();
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string name) : base($"The object {name} has been destroyed but you are still trying to access it.") { }
    }
}
