// A stand-in for Unity's player loop, not Unity's code: the scene and its frames, for the host example and the tests.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        // Every object of the scene, children included, in the order they were made.
        public static IReadOnlyList<GameObject> SceneObjects => objects;

        // One frame: Start for each script not yet started, then Update, on objects active in the hierarchy.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> waiting;
            while ((waiting = Scripts().Where(behaviour => !behaviour.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in waiting)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Scripts().ToList())
            {
                if (!behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
            }
        }

        public static void Clear()
        {
            foreach (GameObject gameObject in objects.ToList()) Object.Destroy(gameObject);
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>());
    }
}
