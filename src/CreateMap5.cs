/*
 * Builds level 5 when open_map is 5 by loading DataConfig/mapconfig5 and letting MapManager create
 * its contents, then moves open_map to 6 and calls WinGame once every listed enemy is killed. A
 * second builder lays out the level in code. It places two green lasers at y = 2.2 and y = -2.2
 * with opposite speedRotate, and two Enemy_Fly_Circle enemies at each of those points, started at
 * 90 and -90 degrees. A debug helper logs each laser template held by ReadWriteDataForCreateMap.
 */
using UnityEngine;

public class CreateMap5 : MonoBehaviour
{
    private TextAsset textAsetMapConfig5;

    private string fileName = "DataConfig/mapconfig5";

    // Use this for initialization
    void Start()
    {
        if (MapController.Instance.open_map == 5)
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
        if (MapController.Instance.open_map == 5)
        {
            // open_map is changed before WinGame so this branch runs only once.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 6;
                MapManager.Instance.WinGame();
            }
        }
    }
    private void CreateMapByReadXMlFile()
    {
        textAsetMapConfig5 = Resources.Load(fileName) as TextAsset;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // The level duration comes from DefineInfoInMap, set before the config asset is read.
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP5;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig5);
    }
    void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP5;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // speedRotate 30 here and -30 on laser2 make the top and bottom lasers turn opposite ways,
        // while both use laserScaleX 1.2.
        GameObject laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        laser1.GetComponent<Laser>().speedRotate = 30;
        laser1.GetComponent<Laser>().firstDegrees = 0;
        laser1.GetComponent<Laser>().laserScaleX = 1.2f;
        GameObject laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        laser2.GetComponent<Laser>().speedRotate = -30;
        laser2.GetComponent<Laser>().firstDegrees = 0;
        laser2.GetComponent<Laser>().laserScaleX = 1.2f;

        // Only enemies go into lstEnemies, not lasers, so in this layout the win check counts
        // these four alone.
        GameObject go1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go1);
        go1.GetComponent<Enemy_Fly_Circle>().speed = 30;
        // 90 and -90 start the two enemies at each point on opposite sides.
        go1.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;

        GameObject go2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go2);
        go2.GetComponent<Enemy_Fly_Circle>().speed = 30;
        // Speed 30 for all four enemies, with the same sign regardless of which laser they share a
        // point with.
        go2.GetComponent<Enemy_Fly_Circle>().firstDegrees = -90;

        GameObject go3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go3);
        go3.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go3.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;

        GameObject go4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, -2.2f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(go4);
        go4.GetComponent<Enemy_Fly_Circle>().speed = 30;
        go4.GetComponent<Enemy_Fly_Circle>().firstDegrees = -90;
    }
    void Debuging()
    {
        // Only reads the shared template list and writes six log lines per template, so output
        // grows with the number of templates.
        foreach (LaserClass lsClass in ReadWriteDataForCreateMap.Instance._lstLaserTemplete)
        {
            Debug.Log(lsClass.Id);
            Debug.Log(lsClass.intAction);
            Debug.Log(lsClass.LaserScaleX);
            Debug.Log(lsClass.LimitPoint1);
            Debug.Log(lsClass.LimitPoint2);
            Debug.Log(lsClass.SpeedRotate);
        }
    }
}
