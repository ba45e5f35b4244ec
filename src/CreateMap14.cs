/*
 * Builds level 14 in code and runs its per-frame rules. Start builds the layout only when
 * MapController reports map 14 as open. CreateMapByCode spawns the player pieces, twelve green
 * lasers and five enemies, all of them under one spawned Parent object. Each enemy goes into
 * MapManager.Instance.lstEnemies, whose count Update compares with the kill count to detect the
 * win. Update also blinks laser10, the only spawned object kept after setup.
 */
using UnityEngine;

public class CreateMap14 : MonoBehaviour {

	/// <summary>
	/// Spawned at the origin, and assigning transform.parent keeps world position, so each child's
	/// local offset equals its spawn coordinates.
	/// </summary>
	GameObject parentOfLasers;
	/// <summary>
	/// Set only in CreateMapByCode, so the blink step in Update relies on Start having built map
	/// 14.
	/// </summary>
	GameObject laser10;
	/// <summary>
	/// Seconds of Play time since the last toggle. Resetting it to 0 drops any overshoot: 1.02
	/// becomes 0, not 0.02.
	/// </summary>
	float countTime = 0;
	float timeDelayOnOffLaser = 1;
	bool onLaser= true;

	void Start() {
		if (MapController.Instance.open_map == 14) {
			CreateMapByCode ();
		}
	}
	void Update(){
		if (MapController.Instance.win) {
			return;
		}

		if (MapController.Instance.open_map == 14) {

			// Enemies are added in Start, which runs before the first Update, so this fires once
			// kill reaches the five listed here.
			if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count) {
				// Moving open_map on before WinGame stops this block from matching on later
				// frames.
				MapController.Instance.open_map = 15;
				MapManager.Instance.WinGame ();
			}
			// Time only builds up during Play, so any other state freezes the blink timer.
			if (MapManager.Instance._StateInGame == StateInGame.Play) {
				countTime += Time.deltaTime;
				// With a delay of 1 at 60 frames per second, countTime passes 1 after about 60
				// frames. laser10 then flips about once a second: first off, then on.
				if (countTime >= timeDelayOnOffLaser) {
					onLaser = !onLaser;
					laser10.SetActive (onLaser);
					countTime = 0;
				}
			}
		}
	}
	void CreateMapByCode(){
		MapManager.Instance.CreateMap ();
		MapManager.Instance.time_in_map = 30;
		GameObject character = Instantiate (Resources.Load("Prefab/Character/Char"), new Vector3 (-2, -3, 0), Quaternion.identity) as GameObject;
		GameObject center = Instantiate (Resources.Load("Prefab/Character/Center"), new Vector3 (-2, -3, 0), Quaternion.identity) as GameObject;
		parentOfLasers = Instantiate (Resources.Load("Prefab/Parent"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;


		// First group: four lasers with firstDegrees 0 at x = ±2, y = ±0.5, mirrored across both
		// axes.
		GameObject laser1 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (2, 0.5f, 0), Quaternion.identity) as GameObject;
		laser1.GetComponent<Laser>().firstDegrees = 0;
		laser1.GetComponent<Laser>().laserScaleX = 1f;
		laser1.transform.parent = parentOfLasers.transform;
		GameObject laser2 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (2, -0.5f, 0), Quaternion.identity) as GameObject;
		laser2.GetComponent<Laser>().firstDegrees = 0;
		laser2.GetComponent<Laser>().laserScaleX = 1f;
		laser2.transform.parent = parentOfLasers.transform;
		GameObject laser3  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-2, 0.5f, 0), Quaternion.identity) as GameObject;
		laser3.GetComponent<Laser>().firstDegrees = 0;
		laser3.GetComponent<Laser>().laserScaleX = 1f;
		laser3.transform.parent = parentOfLasers.transform;
		GameObject laser4 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-2, -0.5f, 0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().firstDegrees = 0;
		laser4.GetComponent<Laser>().laserScaleX = 1f;
		laser4.transform.parent = parentOfLasers.transform;

		// Second group: four lasers with firstDegrees 90 at x = ±1, y = ±1.5.
		GameObject laser5 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1, 1.5f, 0), Quaternion.identity) as GameObject;
		laser5.GetComponent<Laser>().firstDegrees = 90;
		laser5.GetComponent<Laser>().laserScaleX = 1f;
		laser5.transform.parent = parentOfLasers.transform;
		GameObject laser6  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1, -1.5f, 0), Quaternion.identity) as GameObject; 
		laser6.GetComponent<Laser>().firstDegrees = 90;
		laser6.GetComponent<Laser>().laserScaleX = 1f;
		laser6.transform.parent = parentOfLasers.transform;
		GameObject laser7 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1, 1.5f, 0), Quaternion.identity) as GameObject; 
		laser7.GetComponent<Laser>().firstDegrees = 90;
		laser7.GetComponent<Laser>().laserScaleX = 1f;
		laser7.transform.parent = parentOfLasers.transform;
		GameObject laser8 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1, -1.5f, 0), Quaternion.identity) as GameObject;
		laser8.GetComponent<Laser>().firstDegrees = 90;
		laser8.GetComponent<Laser>().laserScaleX = 1f;
		laser8.transform.parent = parentOfLasers.transform;

		// This outer pair at x = ±3 uses half scale. Only laser10 is kept in a field, so laser9
		// stays as spawned.
		GameObject laser9 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (3, 0, 0), Quaternion.identity) as GameObject; 
		laser9.GetComponent<Laser>().firstDegrees = 90;
		laser9.GetComponent<Laser>().laserScaleX = 0.5f;
		laser9.transform.parent = parentOfLasers.transform;
		laser10 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-3, 0, 0), Quaternion.identity) as GameObject;
		laser10.GetComponent<Laser>().firstDegrees = 90;
		laser10.GetComponent<Laser>().laserScaleX = 0.5f;
		laser10.transform.parent = parentOfLasers.transform;

		GameObject laser11 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (0, 2.5f, 0), Quaternion.identity) as GameObject;
		laser11.GetComponent<Laser>().firstDegrees = 0;
		laser11.GetComponent<Laser>().laserScaleX = 1f;
		laser11.transform.parent = parentOfLasers.transform;
		GameObject laser12 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (0, -2.5f, 0), Quaternion.identity) as GameObject;
		laser12.GetComponent<Laser>().firstDegrees = 0;
		laser12.GetComponent<Laser>().laserScaleX = 1f;
		laser12.transform.parent = parentOfLasers.transform;

		// Five enemies form a plus shape, at the origin and 1.5 units up, down, left and right.
		GameObject enemy1 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject; 
		MapManager.Instance.lstEnemies.Add(enemy1);
		enemy1.transform.parent = parentOfLasers.transform;
		GameObject enemy2 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, 1.5f, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy2);
		enemy2.transform.parent = parentOfLasers.transform;
		GameObject enemy3 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (0, -1.5f, 0), Quaternion.identity) as GameObject; 
		MapManager.Instance.lstEnemies.Add(enemy3);
		enemy3.transform.parent = parentOfLasers.transform;
		GameObject enemy4 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (-1.5f, 0, 0), Quaternion.identity) as GameObject; 
		MapManager.Instance.lstEnemies.Add(enemy4);
		enemy4.transform.parent = parentOfLasers.transform;
		GameObject enemy5 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (1.5f, 0, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy5);
		enemy5.transform.parent = parentOfLasers.transform;
	}
}
