/*
 * Checks the state a map reaches as it is played: each map is won once its enemies are touched, a
 * map whose clock runs out is lost and freezes, a touch from anything but the character does
 * nothing, and a number with no map script builds nothing. Kills go through
 * GameScene.TouchNextEnemy, which picks the first scene object holding an EnemySimple. The stub's
 * Destroy takes an object out of the scene at once, so repeated touches with no frame between them
 * kill enemies in the order they were made. Engine.RunFrame(0) lets scripts react to kills while
 * motion scaled by Time.deltaTime stays put.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameStateTests
{
    [Theory]
    [InlineData(2, 3)] [InlineData(3, 3)] [InlineData(4, 8)] [InlineData(5, 4)] [InlineData(6, 8)] [InlineData(7, 3)]
    [InlineData(8, 6)] [InlineData(9, 6)] [InlineData(10, 9)] [InlineData(11, 10)] [InlineData(12, 4)] [InlineData(13, 8)]
    [InlineData(14, 5)] [InlineData(15, 3)] [InlineData(16, 4)] [InlineData(17, 4)] [InlineData(18, 5)] [InlineData(19, 6)]
    [InlineData(20, 12)] [InlineData(21, 9)] [InlineData(24, 5)]
    public void EveryMapIsWonOnceTheCharacterHasTouchedEachEnemy(int map, int enemies)
    {
        Scene.Open(map);
        Assert.Single(Scene.Named("Char"));
        Assert.Single(Scene.Named("Center"));
        Assert.True(MapManager.Instance.time_in_map > 0);

        // Each pass kills at most one enemy, so 600 passes leave room for every listed map and
        // keep the loop finite.
        for (int i = 0; i < 600 && !MapController.Instance.win; i++)
        {
            Assert.Equal(map, MapController.Instance.open_map);
            Scene.Play(0.1f);
            GameScene.TouchNextEnemy();
            Engine.RunFrame(0);
        }

        Assert.True(MapController.Instance.win);
        // Winning sets open_map to the next map: map 7 gives 8.
        Assert.Equal(map + 1, MapController.Instance.open_map);
        Assert.Equal(enemies, MapManager.Instance.kill);
        // The list keeps its entries after their enemies are destroyed, so its length equals the
        // kills.
        Assert.Equal(enemies, MapManager.Instance.lstEnemies.Count);
    }

    [Fact]
    public void MapWhoseTimeRunsOutIsLostAndItsMovingPartsStop()
    {
        Scene.Open(11);
        // Map 11 is still in play at 19.9 s and lost by 20.1 s.
        Scene.Play(19.9f);
        Assert.Equal(StateInGame.Play, MapManager.Instance._StateInGame);

        Scene.Play(0.2f);
        Assert.Equal(StateInGame.Lose, MapManager.Instance._StateInGame);
        Assert.False(MapController.Instance.win);
        string lost = Snapshot();
        Scene.Play(3);
        // Enemies and turning groups update only in the Play state, so nothing moves after the
        // loss.
        Assert.Equal(lost, Snapshot());
        Assert.Equal(0, MapManager.Instance.time_in_map);
    }

    static string Snapshot() => string.Join("; ", Engine.SceneObjects.Select(o =>
        $"{o.transform.position} {o.transform.eulerAngles.z} {o.transform.localScale}"));

    [Fact]
    public void TouchByAnythingButTheCharacterKillsNothing()
    {
        Scene.Open(15);
        GameObject enemy = Scene.Named("Enemy_Simple")[0];
        // The collider belongs to another enemy, whose tag is not Player, so EnemySimple ignores
        // the contact.
        enemy.SendMessage("OnTriggerEnter2D", Scene.Named("Enemy_Simple")[1].GetComponent<Collider2D>());
        Scene.Play(0.1f);

        Assert.Equal(0, MapManager.Instance.kill);
        // The stub's == treats a destroyed object as null, so this asserts the enemy was not
        // destroyed.
        Assert.True(enemy != null);
        Assert.False(MapController.Instance.win);
    }

    [Fact]
    public void MapNumberWithNoScriptBuildsNothing()
    {
        Scene.Open(22);
        Scene.Play(1);

        // The one object left is the Game object that GameScene.Open made.
        Assert.Single(Engine.SceneObjects);
        Assert.Empty(MapManager.Instance.lstEnemies);
    }

    [Fact]
    public void Map11SpawnsItsEnemiesOneByOneAndIsWonAtTenKills()
    {
        Scene.Open(11);
        Scene.Play(1.6f);
        // The first enemy appears near the top, between y 3.1 and 3.3, after 1.6 s; a second
        // follows 1.5 s later, by which time the first is below y 2.
        GameObject first = Assert.Single(MapManager.Instance.lstEnemies);
        Assert.InRange(first.transform.position.y, 3.1f, 3.3f);
        Scene.Play(1.5f);
        Assert.Equal(2, MapManager.Instance.lstEnemies.Count);
        Assert.True(first.transform.position.y < 2f);

        // Nine touches kill nine of the ten enemies, and the last one is left for LastTouchWins.
        for (int i = 0; i < 9; i++)
        {
            GameScene.TouchNextEnemy();
            Scene.Play(1.5f);
        }
        Scene.Play(1.5f);
        LastTouchWins(12);
    }

    /// <summary>
    /// The win must come only from the final touch; the zero-length frame then lets the game see
    /// the kill.
    /// </summary>
    static void LastTouchWins(int nextMap)
    {
        Assert.False(MapController.Instance.win);
        GameScene.TouchNextEnemy();
        Engine.RunFrame(0);
        Assert.True(MapController.Instance.win);
        Assert.Equal(nextMap, MapController.Instance.open_map);
    }

    [Fact]
    public void Map21AddsItsSecondWaveInTheBoxOnceTheFirstFourAreKilled()
    {
        Scene.Open(21);
        for (int i = 0; i < 4; i++) GameScene.TouchNextEnemy();
        Engine.RunFrame(0);

        Assert.False(MapController.Instance.win);
        // Four killed plus a second wave of five gives nine listed.
        Assert.Equal(9, MapManager.Instance.lstEnemies.Count);
        Transform box = Scene.Named("Parent").Single().transform;
        // Only the five new enemies, past the first four, must hang under the Parent box.
        Assert.All(MapManager.Instance.lstEnemies.Skip(4), enemy => Assert.Same(box, enemy.transform.parent));

        for (int i = 0; i < 4; i++) GameScene.TouchNextEnemy();
        Engine.RunFrame(0);
        LastTouchWins(22);
    }

    [Fact]
    public void Map24MovesTheNextEnemyToTheTopWhenTheOneBeforeIsKilled()
    {
        Scene.Open(24);
        Scene.Play(1.5f);
        GameObject first = MapManager.Instance.lstEnemies[0], second = MapManager.Instance.lstEnemies[1];
        // After 1.5 s the first enemy has gone down below y 1 while the second still waits near
        // the top.
        Assert.True(first.transform.position.y < 1);
        Scene.Near(3, second.transform.position.y);

        GameScene.TouchNextEnemy();
        Engine.RunFrame(0);
        // Once the first is killed, the second is placed at (0, 2) and the third moves to x -0.5.
        Scene.Near(0, second.transform.position.x);
        Scene.Near(2, second.transform.position.y);
        Scene.Near(-0.5f, MapManager.Instance.lstEnemies[2].transform.position.x);
    }

    [Fact]
    public void Map24MovesTheEnemyAfterAnAlreadyKilledOneToTheTop()
    {
        Scene.Open(24);
        Collider2D character = Scene.Named("Char").Single().GetComponent<Collider2D>();
        // The second enemy dies before the first, so the one moved to the top must be the next
        // live one, lstEnemies[2].
        MapManager.Instance.lstEnemies[1].SendMessage("OnTriggerEnter2D", character);
        MapManager.Instance.lstEnemies[0].SendMessage("OnTriggerEnter2D", character);
        Engine.RunFrame(0);

        Scene.Near(0, MapManager.Instance.lstEnemies[2].transform.position.x);
        Scene.Near(2, MapManager.Instance.lstEnemies[2].transform.position.y);
    }
}
