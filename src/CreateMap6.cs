/*
 * Builds level 6 when open_map is 6 from DataConfig/mapconfig6 through
 * MapManager.ReadDataAndCreateMap, and moves on to level 7 with WinGame once the kill count equals
 * the enemy list size. The coded builder doubles level 5's layout: it places two lasers at each of
 * y = 2.2 and y = -2.2, started at 0 and 90 degrees. The top pair uses speedRotate 30 and the
 * bottom pair -30. Four Enemy_Fly_Circle enemies share each point, started at ±45 and ±135
 * degrees, with a speed sign that matches that point's lasers.
 */
using UnityEngine;

public class CreateMap6 : MonoBehaviour
{
    private TextAsset textAsetMapConfig6;

    private string fileName = "DataConfig/mapconfig6";

    // Use this for initialization
    void Start()
    {
        if (MapController.Instance.open_map == 6)
        {
            CreateMapByReadXMlFile();
        }
    }
    void Update()
    {
        if (MapController.Instance.win)
        {
            return;
        }
        if (MapController.Instance.open_map == 6)
        {
            // The count must match the list size exactly. open_map is changed before WinGame so
            // the win fires once.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 7;
                MapManager.Instance.WinGame();
            }
        }
    }
    private void CreateMapByReadXMlFile()
    {
        textAsetMapConfig6 = Resources.Load(fileName) as TextAsset;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // The level duration comes from DefineInfoInMap, set before the config asset is read.
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP6;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig6);
    }
    void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP6;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // The two top lasers start 90 degrees apart at the same point and share speedRotate 30.
        GameObject laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        laser1.GetComponent<Laser>().speedRotate = 30;
        laser1.GetComponent<Laser>().firstDegrees = 0;
        laser1.GetComponent<Laser>().laserScaleX = 1.2f;
        GameObject laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        laser2.GetComponent<Laser>().speedRotate = 30;
        laser2.GetComponent<Laser>().firstDegrees = 90;
        laser2.GetComponent<Laser>().laserScaleX = 1.2f;
        // The bottom pair copies the top pair's angles but uses speedRotate -30, turning the other
        // way.
        GameObject laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        laser3.GetComponent<Laser>().speedRotate = -30;
        laser3.GetComponent<Laser>().firstDegrees = 0;
        laser3.GetComponent<Laser>().laserScaleX = 1.2f;
        GameObject laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        laser4.GetComponent<Laser>().speedRotate = -30;
        laser4.GetComponent<Laser>().firstDegrees = 90;
        laser4.GetComponent<Laser>().laserScaleX = 1.2f;

        // Starting angles of ±45 and ±135 lie halfway between consecutive multiples of 90, so each
        // enemy starts between the lasers' starting angles and their opposites.
        GameObject go1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        // Only these eight enemies are added to lstEnemies; the four lasers are not, so in this
        // layout the win condition ignores them.
        MapManager.Instance.lstEnemies.Add(go1);
        go1.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go1.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45;

        GameObject go2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go2);
        go2.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go2.GetComponent<Enemy_Fly_Circle>().firstDegrees = -45;

        GameObject go3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go3);
        go3.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go3.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135;

        GameObject go4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go4);
        go4.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go4.GetComponent<Enemy_Fly_Circle>().firstDegrees = -135;

        GameObject go5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go5);
        // Negative speed pairs these bottom enemies with the -30 lasers at the same point, just as
        // the top four use positive speed with the +30 lasers.
        go5.GetComponent<Enemy_Fly_Circle>().speed = -30;
        go5.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45;

        GameObject go6 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go6);
        go6.GetComponent<Enemy_Fly_Circle>().speed = -30;
        go6.GetComponent<Enemy_Fly_Circle>().firstDegrees = -45;
        
        GameObject go7 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go7);
        go7.GetComponent<Enemy_Fly_Circle>().speed = -30;
        go7.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135;
        
        GameObject go8 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go8);
        go8.GetComponent<Enemy_Fly_Circle>().speed = -30;
        go8.GetComponent<Enemy_Fly_Circle>().firstDegrees = -135;
    }
}
