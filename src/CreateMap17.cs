/*
 * Builds level 17 in code when it is the open map, and ends it when the kill count reaches the
 * number of enemies. Four green lasers of scale 1.2 are spawned without a parent, each with its
 * own speedRotate. One enemy is placed on each laser's spawn point.
 */
using UnityEngine;

public class CreateMap17 : MonoBehaviour {

	void Start() {
		if (MapController.Instance.open_map == 17) {
			CreateMapByCode ();
		}
	}
	void Update(){
		if (MapController.Instance.win) {
			return;
		}

		if (MapController.Instance.open_map == 17) {

			// Four enemies are listed, so the win fires when kill reaches 4, and open_map becomes
			// 18.
			if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count) {
				MapController.Instance.open_map = 18;
				MapManager.Instance.WinGame ();
			}
		}

	}
	void CreateMapByCode(){
		MapManager.Instance.CreateMap ();
		MapManager.Instance.time_in_map = 30;
		GameObject character = Instantiate (Resources.Load("Prefab/Character/Char"), new Vector3 (0, -3, 0), Quaternion.identity) as GameObject;
		GameObject center = Instantiate (Resources.Load("Prefab/Character/Center"), new Vector3 (0, -3, 0), Quaternion.identity) as GameObject;

		// Lasers sit at x = ±1 and y = 2 or -0.5, and diagonal partners share a sign. (1, 2) and
		// (-1, -0.5) get 100; the other two get -100.
		GameObject laser1 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1, 2, 0), Quaternion.identity) as GameObject;
		laser1.GetComponent<Laser>().firstDegrees = 0;
		laser1.GetComponent<Laser>().laserScaleX = 1.2f;
		laser1.GetComponent<Laser>().speedRotate = 100;
		GameObject laser2 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1, -0.5f, 0), Quaternion.identity) as GameObject;
		laser2.GetComponent<Laser>().firstDegrees = 0;
		laser2.GetComponent<Laser>().laserScaleX = 1.2f;
		laser2.GetComponent<Laser>().speedRotate = -100;
		GameObject laser3  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1, 2, 0), Quaternion.identity) as GameObject;
		laser3.GetComponent<Laser>().firstDegrees = 0;
		laser3.GetComponent<Laser>().laserScaleX = 1.2f;
		laser3.GetComponent<Laser>().speedRotate = -100;
		GameObject laser4 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1, -0.5f, 0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().firstDegrees = 0;
		laser4.GetComponent<Laser>().laserScaleX = 1.2f;
		laser4.GetComponent<Laser>().speedRotate = 100;

		// Each enemy spawns on the same point as one laser, in the same order as the lasers above.
		GameObject enemy1 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (1, 2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy1);
		GameObject enemy2 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (1, -0.5f, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy2);
		GameObject enemy3 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (-1, 2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy3);
		GameObject enemy4 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (-1, -0.5f, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy4);
	}
}
