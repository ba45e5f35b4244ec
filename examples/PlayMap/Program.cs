// Plays one map: `dotnet run --project examples/PlayMap -- N`, at 60 frames a second, as the engine and the player would.
using System;
using System.Linq;
using UnityEngine;

const float frame = 1f / 60;
int map = int.Parse(args[0]);

GameScene.Open(map);

Engine.RunFrame(frame);
if (Engine.SceneObjects.Count == 1)
{
    Console.WriteLine($"map {map}: no script builds this map; nothing was built");
    return;
}
Print("after the first frame");
for (int i = 0; i < 180; i++) Engine.RunFrame(frame);
Print("after 3 s of play");

// The player: every 0.5 s the character touches the next live enemy.
float played = 3;
while (!MapController.Instance.win && MapManager.Instance._StateInGame == StateInGame.Play && played < 60)
{
    for (int i = 0; i < 30; i++) Engine.RunFrame(frame);
    played += 0.5f;
    GameScene.TouchNextEnemy();
}
Console.WriteLine($"after {played} s: kill {MapManager.Instance.kill}, enemies {MapManager.Instance.lstEnemies.Count}, " +
    $"open_map {MapController.Instance.open_map}, win {MapController.Instance.win}, _StateInGame {MapManager.Instance._StateInGame}");

void Print(string when)
{
    Console.WriteLine($"map {map}, {when}: time_in_map {MapManager.Instance.time_in_map:F2}");
    foreach (GameObject o in Engine.SceneObjects.Skip(1))
    {
        Console.WriteLine($"  {o.name,-24} position {(Vector2)o.transform.position}  rotation {o.transform.eulerAngles.z,6:F1}  " +
            $"scale {(Vector2)o.transform.localScale}  active {o.activeInHierarchy}");
    }
}
