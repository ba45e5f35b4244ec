/*
 * Builds level 15 in code when it is the open map: three moving enemies, no lasers, and a
 * time_in_map of 20. Update ends the level once the kill count matches the enemy list.
 */
using UnityEngine;

public class CreateMap15 : MonoBehaviour {

	void Start() {
		if (MapController.Instance.open_map == 15) {
			CreateMapByCode ();
		}
	}
	void Update(){
		if (MapController.Instance.win) {
			return;
		}

		if (MapController.Instance.open_map == 15) {

			if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count) {
				// open_map moves on to 16 before WinGame, so this check stops matching on later
				// frames.
				MapController.Instance.open_map = 16;
				MapManager.Instance.WinGame ();
			}
		}
	}


	void CreateMapByCode(){
		MapManager.Instance.CreateMap ();
		MapManager.Instance.time_in_map = 20;
		GameObject character = Instantiate (Resources.Load("Prefab/Character/Char"), new Vector3 (0, -3, 0), Quaternion.identity) as GameObject;
		GameObject center = Instantiate (Resources.Load("Prefab/Character/Center"), new Vector3 (0, -3, 0), Quaternion.identity) as GameObject;


		// All three enemies share direction (1, 1) but get speeds 2, 3 and 4, stacked at y = 0,
		// 1.5 and -1.5. None of them is parented.
		GameObject enemy1 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
		enemy1.GetComponent<EnemySimple> ().speed = 2;
		enemy1.GetComponent<EnemySimple> ().direction = new Vector2(1,1);
		MapManager.Instance.lstEnemies.Add(enemy1);
		GameObject enemy2 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, 1.5f, 0), Quaternion.identity) as GameObject;
		enemy2.GetComponent<EnemySimple> ().speed = 3;
		enemy2.GetComponent<EnemySimple> ().direction = new Vector2(1,1);
		MapManager.Instance.lstEnemies.Add(enemy2);
		GameObject enemy3 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, -1.5f, 0), Quaternion.identity) as GameObject;
		enemy3.GetComponent<EnemySimple> ().speed = 4;
		enemy3.GetComponent<EnemySimple> ().direction = new Vector2(1,1);
		MapManager.Instance.lstEnemies.Add(enemy3);
	}
}
