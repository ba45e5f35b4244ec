using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DataFileTests
{
    // Maps 5 to 9 keep the code that built them before their files (CreateMapByCode): a map read from its
    // file is that map. Maps 2 and 3 have no such code: their objects are written out here.
    [Theory]
    [InlineData(2)] [InlineData(3)] [InlineData(5)] [InlineData(6)] [InlineData(7)] [InlineData(8)] [InlineData(9)]
    public void MapReadFromItsDataFileIsTheMapItsScriptDescribes(int map)
    {
        // The map is read from its data file.
        Scene.Open(map);
        List<string> read = Describe();

        List<string> expected = map switch
        {
            2 => new List<string> { "Char(Clone) (0.00, 0.00) 0", "Center(Clone) (0.00, 0.00) 0" }
                .Concat(new[] { "(-1.50, 2.00)", "(0.00, 0.50)", "(1.50, -1.00)" }
                    .Select(at => $"Enemy_Simple(Clone) {at} 0 direction=(1.00, 0.00) speed=1")).ToList(),
            3 => new List<string> { "Char(Clone) (0.00, 0.00) 0", "Center(Clone) (0.00, 0.00) 0" }
                .Concat(new[] { "(0.00, 1.00)", "(0.00, -1.00)" }.Select(at => $"LaserGreen(Clone) {at} 0 " +
                    "firstDegrees=0 laserScaleX=1 speedRotate=0 speedMove=0 _action=Rotate intAction=0 limitPointX1=(0.00, 0.00) " +
                    "limitPointX2=(0.00, 0.00) limitPointY1=(0.00, 0.00) limitPointY2=(0.00, 0.00)"))
                .Concat(new[] { "(-1.50, 2.00)", "(1.50, 0.00)", "(-1.50, -2.00)" }
                    .Select(at => $"Enemy_Simple(Clone) {at} 0 direction=(1.00, 0.00) speed=1")).ToList(),
            _ => ByCode(map),
        };
        Assert.Equal(expected, read);
    }

    static List<string> ByCode(int map)
    {
        // This is the time from the map read from its file. The map built by code must leave the
        // same time.
        float time = MapManager.Instance.time_in_map;
        // Map 0 builds nothing, so only the objects made by the script are described.
        Scene.Open(0);
        GameObject builder = new GameObject("Builder");
        // Names are compared in lower case, so createMap5 and CreateMap5 both match. Single throws
        // if none or several match.
        Component script = builder.AddComponent(typeof(MapController).Assembly.GetTypes().Single(t => t.Name.ToLower() == "createmap" + map));
        script.GetType().GetMethod("CreateMapByCode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        // The builder is a root object, so it would otherwise be described with the map.
        Object.Destroy(builder);
        // A frame of no length runs the new objects' first messages without moving them.
        Engine.RunFrame(0);
        Assert.Equal(time, MapManager.Instance.time_in_map);
        return Describe();
    }

    // Each object of the map: name, position, turn, and the public fields of its script but the laser's direction,
    // which the files leave out (nothing reads it).
    static List<string> Describe() => Engine.SceneObjects.Skip(1).Where(o => o.transform.parent == null).Select(o =>
    {
        MonoBehaviour script = o.GetComponent<MonoBehaviour>();
        IEnumerable<string> fields = script == null ? Enumerable.Empty<string>() : script.GetType().GetFields()
            .Where(f => f.Name != "directionOfLaser").Select(f => $"{f.Name}={f.GetValue(script)}");
        return string.Join(" ", new[] { o.name, ((Vector2)o.transform.position).ToString(), o.transform.eulerAngles.z.ToString("F0") }.Concat(fields));
    }).ToList();
}
