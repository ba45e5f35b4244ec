using System;
using System.Linq;
using UnityEngine;

// The host's part of the game: its one scene, and the player.
public static class GameScene
{
    // The scene as the game's Unity scene holds it: one object with the game state and every map's script,
    // with open_map set to the player's choice of map.
    public static void Open(int map)
    {
        Engine.Clear();
        GameObject game = new GameObject("Game");
        game.AddComponent<MapController>();
        game.AddComponent<MapManager>();
        game.AddComponent<UI_Manager>();
        foreach (Type script in typeof(MapController).Assembly.GetTypes().Where(t => t.Name.StartsWith("CreateMap", StringComparison.OrdinalIgnoreCase)))
        {
            game.AddComponent(script);
        }
        MapController.Instance.open_map = map;
    }

    // The character touches the next live enemy, as the physics would report that contact.
    public static void TouchNextEnemy()
    {
        Collider2D character = Engine.SceneObjects.First(o => o.tag == "Player").GetComponent<Collider2D>();
        Engine.SceneObjects.FirstOrDefault(o => o.GetComponent<EnemySimple>() != null)?.SendMessage("OnTriggerEnter2D", character);
    }
}
