using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's scene and the game's singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's scene as the host example builds it, and the player.
static class Scene
{
    const float Frame = 1f / 60;

    // The host's scene with open_map set to the map; its first frame is of no length, so the map stands as built.
    public static void Open(int map)
    {
        GameScene.Open(map);
        Engine.RunFrame(0);
    }

    // A scene with no map, in play, for the game's parts on their own.
    public static void OpenEmpty()
    {
        Open(0);
        // CreateMap with no map number puts the game in play. 100 s keeps the time from running
        // out during a test.
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = 100;
    }

    public static void Play(float seconds)
    {
        // The number of frames is seconds × 60, rounded, so 0.1 s is 6 frames and 1.5 s is 90.
        for (int i = 0; i < Math.Round(seconds / Frame); i++) Engine.RunFrame(Frame);
    }

    /// <summary>
    /// Names are matched by prefix, so clones named "(Clone)" match, and "Laser" matches every
    /// laser prefab's clone.
    /// </summary>
    public static List<GameObject> Named(string name) => Engine.SceneObjects.Where(o => o.name.StartsWith(name)).ToList();

    public static GameObject Make(string prefab, float x, float y) =>
        (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, y, 0), Quaternion.identity);

    /// <summary>
    /// The tolerance is ±0.05 either side.
    /// </summary>
    public static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);
}
