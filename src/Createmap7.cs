/*
 * Builds level 7 from its config asset when it is the open map, placing the Char and Center
 * prefabs at (0, -2) before MapManager reads the data. Each frame it checks whether kills equal
 * the registered enemies, and once they do it moves open_map to 8 and calls WinGame.
 * CreateMapByCode builds a version in code with one moving laser and three enemies.
 */
using UnityEngine;
public class Createmap7 : MonoBehaviour {
    private TextAsset textAsetMapConfig7;
    private string fileName = "DataConfig/mapconfig7";
	// Use this for initialization
	void Start () {
        if (MapController.Instance.open_map == 7)
        {
            CreateMapByReadXMlFile();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (MapController.Instance.win)
        {
            return;
        }
        if (MapController.Instance.open_map == 7 && MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
        {
            // Moving open_map on to 8 before WinGame makes the condition false from the next
            // frame, so it fires only once.
            MapController.Instance.open_map = 8;
            MapManager.Instance.WinGame();
        }
	}

    private void CreateMapByReadXMlFile()
    {
        textAsetMapConfig7 = Resources.Load(fileName) as TextAsset;
        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP7;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig7);
    }

    private void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP7;
        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2, 0), Quaternion.identity) as GameObject;
        // The laser gets Action.MoveVertical, intAction 1, speed 1 and direction (0, 1), with
        // limit points at y 3 and y 0.75. It starts at y 2, between them.
        GameObject laser = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, 2, 0), Quaternion.identity) as GameObject;
        laser.GetComponent<Laser>().limitPointY1 = new Vector2(0, 3);
        laser.GetComponent<Laser>().limitPointY2 = new Vector2(0, 0.75f);
        laser.GetComponent<Laser>()._action = Action.MoveVertical;
        laser.GetComponent<Laser>().intAction = 1;
        laser.GetComponent<Laser>().speedMove = 1f;
        laser.GetComponent<Laser>().directionOfLaser = new Vector2(0, 1) ;
        laser.GetComponent<Laser>().firstDegrees = 0;
        laser.GetComponent<Laser>().laserScaleX = 2;
        // Three enemies at (-1.5, 1.5), (0, 2.5) and (1.5, 1.5) go into lstEnemies. Each adds one
        // to the kill count the win check in Update waits for.
        GameObject enemy = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.5f, 1.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy);

        GameObject enemy1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0, 2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy1);

        GameObject enemy2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, 1.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy2);
    }
}
