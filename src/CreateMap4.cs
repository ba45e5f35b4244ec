/*
 * Builds level 4 when open_map is 4 and moves on to level 5 once the kill count reaches the number
 * of listed enemies. Start uses the coded layout: eight Enemy_Fly_Circle objects whose roots sit
 * at the origin, each with its child named Enemy placed at (2, 0, 0). Their firstDegrees values 0,
 * 90, 180, 270, 45, 135, 225 and 315 cover every multiple of 45. The other builder loads
 * DataConfig/mapconfig4 through MapManager and then moves the same child on every created enemy.
 */
using UnityEngine;

public class CreateMap4 : MonoBehaviour
{
    private TextAsset textAsetMapConfig4;

    private string fileName = "DataConfig/mapconfig4";

    /// <summary>
    /// Speed given to all eight coded enemies, so one value tunes them together.
    /// </summary>
    private float _speed = 50f;

    // Use this for initialization
    void Start()
    {
        if (MapController.Instance.open_map == 4)
        {
            CreateMapByCode();
        }
    }
    void Update()
    {
        if (MapController.Instance.win)
        {
            return;
        }
        if (MapController.Instance.open_map == 4)
        {
            // The kill count must equal the list size exactly, so every spawned enemy has to be
            // added to lstEnemies. open_map changes before WinGame so this branch runs once.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 5;
                MapManager.Instance.WinGame();
            }
        }
    }
    private void CreateMapByReadXmlFile()
    {
        // Resources.Load returns null when the asset is missing, and the as cast also gives null
        // for a non-text asset.
        textAsetMapConfig4 = Resources.Load(fileName) as TextAsset;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP4;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig4);
        // Every entry in lstEnemies needs a child named Enemy, because FindChild returns null
        // otherwise and the position assignment would throw. Vector2 (2, 0) converts to (2, 0, 0).
        foreach (GameObject go in MapManager.Instance.lstEnemies)
        {
            go.transform.FindChild("Enemy").transform.position = new Vector2(2, 0);
        }
    }
    private void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP4;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject go1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // The position is set in world space on the child, so with the root at the origin the
        // child sits 2 units to the right of it. The eight copies then differ only in
        // firstDegrees.
        go1.transform.FindChild("Enemy").transform.position = new Vector3(2,0,0);
        go1.GetComponent<Enemy_Fly_Circle>().firstDegrees = 0;
        go1.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go1);

        GameObject go2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go2.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go2.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;
        go2.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go2);

        GameObject go3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go3.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go3.GetComponent<Enemy_Fly_Circle>().firstDegrees = 180;
        go3.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go3);

        GameObject go4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go4.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go4.GetComponent<Enemy_Fly_Circle>().firstDegrees = 270;
        go4.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go4);

        GameObject go5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go5.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        // The second set of four fills the 45-degree gaps between the first four, giving eight
        // evenly spaced starting angles.
        go5.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45;
        go5.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go5);

        GameObject go6 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go6.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go6.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135;
        go6.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go6);

        GameObject go7 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go7.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go7.GetComponent<Enemy_Fly_Circle>().firstDegrees = 225;
        go7.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go7);

        GameObject go8 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        go8.transform.FindChild("Enemy").transform.position = new Vector3(2, 0, 0);
        go8.GetComponent<Enemy_Fly_Circle>().firstDegrees = 315;
        go8.GetComponent<Enemy_Fly_Circle>().speed = _speed;
        MapManager.Instance.lstEnemies.Add(go8);
    }
}
