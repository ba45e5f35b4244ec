/*
 * Builds level 8 when MapController reports it as the open map, then watches for the win. Start
 * loads the level's config text asset, spawns the Char and Center prefabs at the origin, sets the
 * map's alive time and hands the asset to MapManager. MapManager holds the enemy list and kill
 * count that Update compares every frame; once they match, Update moves open_map to 9 and calls
 * WinGame. CreateMapByCode lays out a level directly in code, with fixed lasers and six enemies.
 */
using UnityEngine;
public class CreateMap8 : MonoBehaviour {

    private TextAsset textAsetMapConfig8;
    private string fileName = "DataConfig/mapconfig8";
	/// <summary>
	/// Runs once. Every level script's Start checks open_map, so only the script matching the
	/// current map builds anything.
	/// </summary>
	void Start () {
        if (MapController.Instance.open_map == 8)
        {
            CreateMapByReadXMlFile();
        }
	}

    void Update()
    {
        // Once win is set, none of the checks below run, so this script cannot call WinGame again.
        if(MapController.Instance.win)
        {
            return;
        }
        // The level is cleared when kills equal the number of registered enemies, for example six
        // enemies and a kill count of six. With an empty list and zero kills, the condition
        // already holds on the first frame.
        if (MapController.Instance.open_map == 8 && MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
        {
            // Changing open_map first makes the condition above false on later frames, so WinGame
            // is reached only once for this map even if win stays false.
            MapController.Instance.open_map = 9;
            MapManager.Instance.WinGame();
        }
    }

    private void CreateMapByReadXMlFile()
    {
        // Resources.Load returns null when no asset exists at this path, and the as cast also
        // yields null if the asset is not a TextAsset.
        textAsetMapConfig8 = Resources.Load(fileName) as TextAsset;
        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP8;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig8);
    }

    private void CreateMapByCode()
    {
        // The lasers below are not tracked after setup. Only enemies go into lstEnemies, so only
        // enemies count toward the win check in Update.
        MapManager.Instance.CreateMap();

        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP8;
        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;

        // The lasers are mirrored about y = 0. Those with firstDegrees 0 sit at y -2 and 2 with
        // scale 1.1, and at y -3 and 3 with scale 2.1. Those with 90 include a short pair at x 1,
        // y 1.23 and -1.23, with scale 0.6.
        GameObject laser = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.1f, -2f, 0), Quaternion.identity) as GameObject;
        laser.GetComponent<Laser>().firstDegrees = 0;

        laser.GetComponent<Laser>().laserScaleX = 1.1f;

        GameObject laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.1f, -3f, 0), Quaternion.identity) as GameObject;
        laser2.GetComponent<Laser>().firstDegrees = 0;

        laser2.GetComponent<Laser>().laserScaleX = 2.1f;

        GameObject laser7 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-2.2f, 0, 0), Quaternion.identity) as GameObject;
        laser7.GetComponent<Laser>().firstDegrees = 90;

        laser7.GetComponent<Laser>().laserScaleX = 2.8f;

        GameObject laser8 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.2f, 0, 0), Quaternion.identity) as GameObject;
        laser8.GetComponent<Laser>().firstDegrees = 90;

        laser8.GetComponent<Laser>().laserScaleX = 1.8f;

        GameObject laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.1f, 2f, 0), Quaternion.identity) as GameObject;
        laser3.GetComponent<Laser>().firstDegrees = 0;

        laser3.GetComponent<Laser>().laserScaleX = 1.1f;

        GameObject laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.1f, 3f, 0), Quaternion.identity) as GameObject;
        laser4.GetComponent<Laser>().firstDegrees = 0;

        laser4.GetComponent<Laser>().laserScaleX = 2.1f;

        GameObject laser5 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(2f, 0, 0), Quaternion.identity) as GameObject;
        laser5.GetComponent<Laser>().firstDegrees = 90;

        laser5.GetComponent<Laser>().laserScaleX = 2.8f;

        GameObject laser6 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1f, 1.23f, 0), Quaternion.identity) as GameObject;
        laser6.GetComponent<Laser>().firstDegrees = 90;

        laser6.GetComponent<Laser>().laserScaleX = 0.6f;

        GameObject laser9 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1f, -1.23f, 0), Quaternion.identity) as GameObject;
        laser9.GetComponent<Laser>().firstDegrees = 90;

        laser9.GetComponent<Laser>().laserScaleX = 0.6f;



        // Six enemies sit in mirrored pairs at (-1.7, ±1.3), (0, ±2.5) and (1.5, ±1.3). Each one
        // added to lstEnemies raises by one the kill count Update waits for.
        GameObject enemy = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.7f, 1.3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy);

        GameObject enemy1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0, 2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy1);

        GameObject enemy2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, 1.3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy2);

        GameObject enemy3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.7f, -1.3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy3);

        GameObject enemy4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy4);

        GameObject enemy5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, -1.3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy5);
    }
}
