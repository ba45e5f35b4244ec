/*
 * Builds level 9 from its config asset and, while this map is open, spawns a pair of falling
 * lasers every 2.5 seconds of unpaused time. Start places the Char and Center prefabs at (0,
 * -2.5), sets the alive time and passes the asset to MapManager. Update advances a timer only
 * while neither the shop UI nor the bonus-gold UI is shown. It adds the spawned lasers to lstLaser
 * and destroys any that drop below y -2.5. Once kills equal the enemy count, it moves open_map to
 * 10 and calls WinGame.
 */
using UnityEngine;
using System.Collections.Generic;
public class CreateMap9 : MonoBehaviour {

    /// <summary>
    /// Seconds accumulated since the last laser pair; it is reset only when a pair spawns.
    /// </summary>
    private float timeCreateLaser;
    private float x;
    private int i;
    /// <summary>
    /// Lasers spawned by Update that are still alive. Each entry is removed just before its object
    /// is destroyed.
    /// </summary>
    private List<GameObject> lstLaser = new List<GameObject>();
    private GameObject laser1, laser2;
    private TextAsset textAsetMapConfig9;
    private string fileName = "DataConfig/mapconfig9";
	void Start () {
        if (MapController.Instance.open_map == 9)
        {
            CreateMapByReadXmlFile();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (MapController.Instance.win)
        {
            return;
        }
        if (UI_Manager.Instance._UIState != UIState.UIShopping && !UI_Manager.Instance.uiBonusGold)
        {
            // The timer also grows while open_map is not 9 or the game state is not Play. If more
            // than 2.5 seconds have built up, a pair spawns on the first frame both conditions
            // hold.
            timeCreateLaser += Time.deltaTime;
            if (timeCreateLaser > 2.5f && MapController.Instance.open_map == 9 && MapManager.Instance._StateInGame == StateInGame.Play)
            {
                // x is drawn from 1 to 2.5, which gives laser1 a scale of 3 - x, between 0.5 and
                // 2. For x = 2, laser1 sits at (2, 3.5) with scale 1, and laser2 sits at (-1.5,
                // 3.5) with scale 1.5.
                x = Random.Range(1f, 2.5f);
                float scaleLaser1 = 3f - x;
                laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(x, 3.5f, 0), Quaternion.identity) as GameObject;
                laser1.GetComponent<Laser>().firstDegrees = 0;
                laser1.GetComponent<Laser>().laserScaleX = scaleLaser1;
                laser1.GetComponent<Laser>()._action = Action.MoveVertical;
                laser1.GetComponent<Laser>().intAction = 1;
                laser1.GetComponent<Laser>().directionOfLaser = new Vector2(Vector3.down.x, Vector3.down.y);
                laser1.GetComponent<Laser>().speedMove = -1;
                lstLaser.Add(laser1);

                laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(x - 3.5f, 3.5f, 0), Quaternion.identity) as GameObject;
                laser2.GetComponent<Laser>().firstDegrees = 0;
                // 2.5 - (3 - x) equals x - 0.5, so the two lasers' scales always add up to 2.5.
                laser2.GetComponent<Laser>().laserScaleX = 2.5f - scaleLaser1;
                laser2.GetComponent<Laser>()._action = Action.MoveVertical;
                laser2.GetComponent<Laser>().intAction = 1;
                laser2.GetComponent<Laser>().directionOfLaser = new Vector2(Vector3.down.x, Vector3.down.y);
                laser2.GetComponent<Laser>().speedMove = -1;
                lstLaser.Add(laser2);
                timeCreateLaser = 0;
            }



            // Walking the list backwards lets RemoveAt run inside the loop without skipping the
            // entry that shifts into the freed index.
            for (int index = lstLaser.Count - 1; index >= 0; index--)
            {
                GameObject ob = lstLaser[index];
                if(ob.transform.position.y<-2.5f)
                {
                    // Removing the entry before Destroy keeps lstLaser free of destroyed objects.
                    lstLaser.RemoveAt(index);
                    Destroy(ob);
                    
                }
            }
        }

        // This check sits outside the UI block, so the level can be won while the shop or
        // bonus-gold UI is shown. Changing open_map to 10 first stops it from firing again.
        if (MapController.Instance.open_map == 9 && MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
        {
            MapController.Instance.open_map = 10;
            MapManager.Instance.WinGame();
        }
	}


    private void CreateMapByReadXmlFile()
    {
        textAsetMapConfig9 = Resources.Load(fileName) as TextAsset;
        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP9;
        MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig9);
    }
    private void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP9;


        GameObject gameObChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
        GameObject gameObChar1 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;


        GameObject enemy = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.5f, 1f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy);

        GameObject enemy1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, 1f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy1);

        GameObject enemy2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, 3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy2);

        GameObject enemy3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.5f, 3f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy3);

        GameObject enemy4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1.5f, -1f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy4);

        GameObject enemy5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1.5f, -1f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy5);

    }

}
