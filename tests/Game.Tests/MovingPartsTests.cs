/*
 * Builds single prefabs in an empty scene, or whole maps, and checks the positions, turns, scales
 * and active flags of their lasers, enemies and turning groups against values worked out from
 * their speeds. A frame with deltaTime 0 first runs Start on every new script, so start values
 * such as the first angle take effect before anything moves. Scene.Near compares with a tolerance,
 * because motion advances in frame-sized steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MovingPartsTests
{
    [Fact]
    public void LaserTurnsMovesBetweenItsLimitsOrMovesOnFreely()
    {
        Scene.OpenEmpty();
        Laser turning = Scene.Make("Prefab/Laser/LaserGreen", 0, 0).GetComponent<Laser>();
        turning.firstDegrees = 90;
        turning.speedRotate = 30;
        turning.laserScaleX = 1.5f;
        Laser between = Scene.Make("Prefab/Laser/LaserGreen", 0, 2).GetComponent<Laser>();
        between._action = Action.MoveVertical;
        between.speedMove = 1;
        between.limitPointY1 = new Vector2(0, 3);
        between.limitPointY2 = new Vector2(0, 0.75f);
        Laser free = Scene.Make("Prefab/Laser/LaserGreen", 0, 0).GetComponent<Laser>();
        free._action = Action.MoveHorizontal;
        free.speedMove = -1;

        Engine.RunFrame(0);
        Assert.Equal(90, turning.transform.eulerAngles.z);
        Assert.Equal(1.5f, turning.transform.localScale.x);
        Scene.Play(2);
        // 90 degrees at the start plus 30 degrees a second for 2 s gives 150.
        Scene.Near(150, turning.transform.eulerAngles.z);
        // Starting at y 2 and moving up at 1 a second, the laser reaches its limit at 3 after 1 s,
        // turns back, and is at 2 again after 2 s, now moving down.
        Scene.Near(2, between.transform.position.y);
        Assert.True(between.speedMove < 0);
        Scene.Play(2);
        // From y 2 it reaches the lower limit at 0.75 after 1.25 s, then rises for 0.75 s to 1.5.
        Assert.InRange(between.transform.position.y, 1.3f, 1.5f);
        Assert.True(between.speedMove > 0);
        // No limits are set, so at speed -1 for 4 s it moves from x 0 to -4.
        Scene.Near(-4, free.transform.position.x);
    }

    [Fact]
    public void EnemyTurnsBackAtTheEdgesOfThePlayArea()
    {
        Scene.OpenEmpty();
        EnemySimple enemy = Scene.Make("Prefab/Enemies/Enemy_Simple", 2, 3).GetComponent<EnemySimple>();
        enemy.direction = new Vector2(1, 1);
        enemy.speed = 1;

        // From (2, 3) at (1, 1) a second, the enemy reaches x 2.3 and y 3.3 together after 0.3 s,
        // and both axes turn back; the remaining 0.7 s bring it to (1.6, 2.6).
        Scene.Play(1);
        Assert.Equal(new Vector2(-1, -1), enemy.direction);
        Scene.Near(1.6f, enemy.transform.position.x);
        Scene.Near(2.6f, enemy.transform.position.y);
    }

    [Fact]
    public void FlyCircleEnemyCirclesItsCentreAtTheSameRadius()
    {
        Scene.OpenEmpty();
        GameObject circle = Scene.Make("Prefab/Enemies/Enemy_Fly_Circle", 1, 1);
        Transform enemy = circle.transform.FindChild("Enemy");
        // The enemy sits 2 units to the right of its centre at (1, 1), so the circle's radius is
        // 2.
        enemy.position = new Vector3(3, 1, 0);
        circle.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;
        circle.GetComponent<Enemy_Fly_Circle>().speed = 45;

        // Start turns the circle to 90 degrees, which carries the child from (3, 1) to (1, 3).
        Engine.RunFrame(0);
        Scene.Near(1, enemy.position.x);
        Scene.Near(3, enemy.position.y);
        // 45 degrees a second for 2 s adds 90 degrees, making 180 in all, so the child ends at
        // (-1, 1), still 2 from the centre.
        Scene.Play(2);
        Scene.Near(-1, enemy.position.x);
        Scene.Near(1, enemy.position.y);
    }

    [Fact]
    public void TurningParentCarriesItsChildren()
    {
        Scene.OpenEmpty();
        GameObject parent = Scene.Make("Prefab/Parent", 1, 0);
        GameObject laser = Scene.Make("Prefab/Laser/LaserGreen", 3, 0);
        // Setting parent keeps the laser's world position, so it sits 2 units to the right of the
        // parent at (1, 0).
        laser.transform.parent = parent.transform;
        parent.GetComponent<ControlParentOfLasers>().speedRotate = 90;

        // A quarter turn in 1 s swings the laser from (3, 0) to (1, 2) and turns it to 90 degrees.
        Scene.Play(1);
        Scene.Near(1, laser.transform.position.x);
        Scene.Near(2, laser.transform.position.y);
        Scene.Near(90, laser.transform.eulerAngles.z);
    }

    [Fact]
    public void Map9DropsLaserPairsThatAreRemovedBelowTheFloorAndNoneWhileTheShopIsOpen()
    {
        Scene.Open(9);
        Scene.Play(2.6f);
        var pair = Scene.Named("LaserGreen");
        Assert.Equal(2, pair.Count);
        // The two lasers of a pair fall 3.5 units apart in x, starting near the top between y 3.3
        // and 3.5.
        Scene.Near(3.5f, pair[0].transform.position.x - pair[1].transform.position.x);
        Assert.InRange(pair[0].transform.position.y, 3.3f, 3.5f);
        Assert.All(pair, laser => Assert.Equal(1, laser.GetComponent<Laser>().intAction));

        Scene.Play(6.5f);
        // The stub's == counts destroyed objects as null, so this checks that both lasers of the
        // first pair were removed.
        Assert.True(pair[0] == null && pair[1] == null);
        Assert.Equal(4, Scene.Named("LaserGreen").Count);

        UI_Manager.Instance._UIState = UIState.UIShopping;
        Scene.Play(5);
        // While the shop is open no new pair is dropped, so the count stays at 4.
        Assert.Equal(4, Scene.Named("LaserGreen").Count);
    }

    [Theory]
    [InlineData(12, "11101", "11110")]
    [InlineData(13, "01010", "10101")]
    [InlineData(14, "111111111011", "111111111111")]
    public void MapSwitchesItsLasersEachSecond(int map, string afterOneSecond, string afterTwoSeconds)
    {
        Scene.Open(map);
        Assert.DoesNotContain('0', Active());
        Scene.Play(1.5f);
        Assert.Equal(afterOneSecond, Active());
        Scene.Play(1);
        Assert.Equal(afterTwoSeconds, Active());
    }

    /// <summary>
    /// One character for each LaserGreen in the order Scene.Named gives them: 1 when the laser is
    /// active itself, 0 when it is not.
    /// </summary>
    static string Active() => string.Concat(Scene.Named("LaserGreen").Select(laser => laser.activeSelf ? '1' : '0'));

    [Theory]
    [InlineData(16, new[] { -45f, 45, -65, 65 })]
    [InlineData(20, new[] { 30f })]
    public void MapTurnsItsGroupsOfLasers(int map, float[] degreesASecond)
    {
        Scene.Open(map);
        Scene.Play(1);
        var parents = Scene.Named("Parent");
        Assert.Equal(degreesASecond.Length, parents.Count);
        for (int i = 0; i < parents.Count; i++)
        {
            // A negative speed gives an angle in 0 to 360: -45 degrees a second for 1 s reads as
            // 315.
            Scene.Near((degreesASecond[i] + 360) % 360, parents[i].transform.eulerAngles.z);
        }
        Laser laser = Scene.Named("Laser").First(o => o.transform.parent == parents[0].transform).GetComponent<Laser>();
        // A child's world angle is its own angle plus its parent's, so a laser under the first
        // group reads its first angle plus that group's turn.
        Scene.Near((laser.firstDegrees + degreesASecond[0] + 360) % 360, laser.transform.eulerAngles.z);
    }

    [Fact]
    public void Map19CarriesItsEnemiesWithItsMovingLasers()
    {
        Scene.Open(19);
        Scene.Play(1);
        GameObject laser = Scene.Named("LaserRed")[1];
        GameObject enemy = MapManager.Instance.lstEnemies[0];
        // After 1 s the second red laser has moved past x 1.5, and the first enemy rides 0.5 to
        // its left at y 0.5.
        Assert.True(laser.transform.position.x > 1.5f);
        Scene.Near(laser.transform.position.x - 0.5f, enemy.transform.position.x);
        Scene.Near(0.5f, enemy.transform.position.y);
    }
}
