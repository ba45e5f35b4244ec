// A stand-in for Unity's Resources, TextAsset, Time, Random and Debug, not Unity's code: only what the game calls.
// Resources.Load reads the Resources folder beside the running program: a .prefab file is the stand-in's own
// plain XML (an object's name, tag, components and children with their local positions), a .xml file a TextAsset.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".prefab")) return Prefab(XElement.Load(file + ".prefab"));
            if (File.Exists(file + ".xml")) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".xml") };
            return null;
        }

        static GameObject Prefab(XElement element)
        {
            GameObject gameObject = new GameObject((string)element.Attribute("name"), false) { tag = (string)element.Attribute("tag") ?? "Untagged" };
            gameObject.transform.localPosition = new Vector3((float?)element.Attribute("x") ?? 0, (float?)element.Attribute("y") ?? 0, 0);
            foreach (XElement component in element.Elements("Component"))
            {
                string typeName = (string)component.Attribute("type");
                gameObject.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(type => type != null));
            }
            foreach (XElement child in element.Elements("GameObject"))
            {
                Prefab(child).transform.SetParent(gameObject.transform, false);
            }
            return gameObject;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // An int from min to max, max excluded.
        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
