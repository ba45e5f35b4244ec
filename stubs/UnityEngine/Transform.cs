// A stand-in for Unity's Transform in a 2D scene, not Unity's code: only what the game calls.
// A transform is a position, a turn about z and a scale, each relative to its parent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        internal float localAngle;
        Transform parentTransform;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value);
        }

        // The turn about z in the world, in degrees from 0 to 360.
        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, ((WorldAngle % 360) + 360) % 360);
            set => localAngle = value.z - (parentTransform is null ? 0 : parentTransform.WorldAngle);
        }

        float WorldAngle => localAngle + (parentTransform is null ? 0 : parentTransform.WorldAngle);

        // Setting the parent keeps the world position and turn, as in Unity.
        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value, true);
        }

        internal void SetParent(Transform value, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            float worldAngle = WorldAngle;
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
            if (!worldPositionStays) return;
            position = worldPosition;
            eulerAngles = new Vector3(0, 0, worldAngle);
        }

        public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);

        // Moves along the object's own axes, as Unity's Translate does by default.
        public void Translate(Vector3 translation) => position += Turn(translation, WorldAngle);

        public void Rotate(Vector3 eulers) => localAngle += eulers.z;

        Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            Vector3 inParent = localPosition + Turn(scaled, localAngle);
            return parentTransform is null ? inParent : parentTransform.TransformPoint(inParent);
        }

        Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = parentTransform is null ? point : parentTransform.InverseTransformPoint(point);
            Vector3 turned = Turn(inParent - localPosition, -localAngle);
            return new Vector3(turned.x / localScale.x, turned.y / localScale.y, turned.z / localScale.z);
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }
}
