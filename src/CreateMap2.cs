/*
 * Builds map 2 from a text config when it is the open map, spawns the character, points every
 * enemy right, and moves on to map 3 through WinGame once kill equals the enemy count.
 */
using UnityEngine;

public class CreateMap2 : MonoBehaviour {

	private TextAsset textAssetMapConfig2;
	/// <summary>
	/// Resources.Load path, relative to a Resources folder and without file extension.
	/// </summary>
	private string fileName = "DataConfig/mapconfig2";	

	public CreateMap2 ()
	{

	}

	// Use this for initialization
	void Start () {

				if (MapController.Instance.open_map == 2) {
					textAssetMapConfig2 = Resources.Load (fileName) as TextAsset;
					GameObject cha = Instantiate (Resources.Load ("Prefab/Character/Char"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
					GameObject cenChar = Instantiate (Resources.Load ("Prefab/Character/Center"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
				MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP2;
		
					// This runs before the loop below so that lstEnemies already holds the enemies
					// built from the config; each of them needs an EnemySimple component.
					MapManager.Instance.ReadDataAndCreateMap (textAssetMapConfig2);

					foreach (GameObject item in MapManager.Instance.lstEnemies) {
						item.GetComponent<EnemySimple>().direction = Vector3.right;
					}

				}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		if (MapController.Instance.open_map == 2) {
						if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count) {
								// Changing open_map first makes the map-2 check fail on later
								// frames, so WinGame is reached only once from here.
								MapController.Instance.open_map = 3;		
								MapManager.Instance.WinGame ();
						}
				}
	}
}
