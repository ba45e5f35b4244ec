/*
 * Sets up level 3 from the DataConfig/mapconfig3 text asset when open_map is 3, and hands enemy
 * creation to MapManager.ReadDataAndCreateMap. Update moves open_map to 4 and calls WinGame once
 * every listed enemy is killed.
 */
using UnityEngine;

public class CreateMap3 : MonoBehaviour
{
    private TextAsset textAsetMapConfig3;

    private string fileName = "DataConfig/mapconfig3";

    // Use this for initialization
    void Start()
    {
        if (MapController.Instance.open_map == 3)
        {
            textAsetMapConfig3 = Resources.Load(fileName) as TextAsset;
            GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
            MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP3;
            MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig3);
        }
    }
    void Update()
    {
        if(MapController.Instance.win)
        {
            return;
        }
        if (MapController.Instance.open_map == 3)
        {
            // Changing open_map first stops this check from firing again on later frames.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 4;
                MapManager.Instance.WinGame();
            }
        }
    }
}
