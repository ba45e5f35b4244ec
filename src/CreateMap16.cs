/*
 * Builds level 16 in code: four spawned Parent objects at (±1.5, ±2), each holding three lasers
 * around one enemy, with the character in the middle. Start builds the layout only when map 16 is
 * open. Update then writes a rotation speed to each parent's ControlParentOfLasers and checks for
 * the win. The parent references stay in fields because Update needs them after setup. Enemies are
 * registered in lstEnemies but left unparented, so only the lasers are attached to the parents.
 */
using UnityEngine;

public class CreateMap16 : MonoBehaviour {

	/// <summary>
	/// Assigned only in CreateMapByCode, in the order upper right, upper left, lower left, lower
	/// right.
	/// </summary>
	GameObject parentOfLasers1;
	GameObject parentOfLasers2;
	GameObject parentOfLasers3;
	GameObject parentOfLasers4;
	void Start() {
		if (MapController.Instance.open_map == 16) {
			CreateMapByCode ();
		}
	}
	void Update(){
		if (MapController.Instance.win) {
			return;
		}

		if (MapController.Instance.open_map == 16) {
			// Rewritten every frame, so any other value set on these parents is replaced on the
			// next Update. Neighbouring parents get opposite signs (-45, 45, -65, 65), and the
			// lower pair has the larger magnitude.
			parentOfLasers1.GetComponent<ControlParentOfLasers> ().speedRotate = -45;
			parentOfLasers2.GetComponent<ControlParentOfLasers> ().speedRotate = 45;
			parentOfLasers3.GetComponent<ControlParentOfLasers> ().speedRotate = -65;
			parentOfLasers4.GetComponent<ControlParentOfLasers> ().speedRotate = 65;
			// Four enemies are listed, so the win comes when kill reaches 4. open_map then becomes
			// 17, which stops this block.
			if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count) {
				MapController.Instance.open_map = 17;
				MapManager.Instance.WinGame ();
			}
		}

	}
	void CreateMapByCode(){
		MapManager.Instance.CreateMap ();
		MapManager.Instance.time_in_map = 30;
		// The character starts at the origin, between the four clusters; maps 14, 15 and 17 start
		// it at y = -3.
		GameObject character = Instantiate (Resources.Load("Prefab/Character/Char"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
		GameObject center = Instantiate (Resources.Load("Prefab/Character/Center"), new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;

		// Each parent sits exactly where its enemy spawns, so the enemy is at the centre of its
		// lasers.
		parentOfLasers1 = Instantiate (Resources.Load("Prefab/Parent"), new Vector3 (1.5f, 2, 0), Quaternion.identity) as GameObject;
		parentOfLasers2 = Instantiate (Resources.Load("Prefab/Parent"), new Vector3 (-1.5f, 2, 0), Quaternion.identity) as GameObject;
		parentOfLasers3 = Instantiate (Resources.Load("Prefab/Parent"), new Vector3 (-1.5f, -2, 0), Quaternion.identity) as GameObject;
		parentOfLasers4 = Instantiate (Resources.Load("Prefab/Parent"), new Vector3 (1.5f, -2, 0), Quaternion.identity) as GameObject;

		GameObject enemy1 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (1.5f, 2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy1);
		// Assigning transform.parent keeps world position, so this laser's offset from
		// parentOfLasers1 is (0, 0.7). laser2 gets (0, -0.7) and laser3 gets (-0.7, 0), on the
		// side facing the middle. That leaves the outer side of the cluster open.
		GameObject laser1 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1.5f, 2.7f, 0), Quaternion.identity) as GameObject;
		laser1.GetComponent<Laser>().firstDegrees = 0;
		laser1.GetComponent<Laser>().laserScaleX = 0.7f;
		laser1.transform.parent = parentOfLasers1.transform;
		GameObject laser2 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1.5f, 1.3f, 0), Quaternion.identity) as GameObject;
		laser2.GetComponent<Laser>().firstDegrees = 0;
		laser2.GetComponent<Laser>().laserScaleX = 0.7f;
		laser2.transform.parent = parentOfLasers1.transform;
		GameObject laser3  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (0.8f, 2, 0), Quaternion.identity) as GameObject;
		laser3.GetComponent<Laser>().firstDegrees = 90;
		laser3.GetComponent<Laser>().laserScaleX = 0.7f;
		laser3.transform.parent = parentOfLasers1.transform;

		// The upper-left cluster mirrors the first in x; its vertical laser at x = -0.8 is again
		// on the inner side.
		GameObject enemy2 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (-1.5f, 2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy2);
		GameObject laser4 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1.5f, 2.7f, 0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().firstDegrees = 0;
		laser4.GetComponent<Laser>().laserScaleX = 0.7f;
		laser4.transform.parent = parentOfLasers2.transform;
		GameObject laser5 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1.5f, 1.3f, 0), Quaternion.identity) as GameObject;
		laser5.GetComponent<Laser>().firstDegrees = 0;
		laser5.GetComponent<Laser>().laserScaleX = 0.7f;
		laser5.transform.parent = parentOfLasers2.transform;
		GameObject laser6  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-0.8f, 2, 0), Quaternion.identity) as GameObject;
		laser6.GetComponent<Laser>().firstDegrees = 90;
		laser6.GetComponent<Laser>().laserScaleX = 0.7f;
		laser6.transform.parent = parentOfLasers2.transform;

		// The lower-left cluster goes on parentOfLasers3, with its horizontal pair at y = -2.7 and
		// -1.3.
		GameObject enemy3 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (-1.5f, -2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy3);
		GameObject laser7 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1.5f, -2.7f, 0), Quaternion.identity) as GameObject;
		laser7.GetComponent<Laser>().firstDegrees = 0;
		laser7.GetComponent<Laser>().laserScaleX = 0.7f;
		laser7.transform.parent = parentOfLasers3.transform;
		GameObject laser8 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-1.5f, -1.3f, 0), Quaternion.identity) as GameObject;
		laser8.GetComponent<Laser>().firstDegrees = 0;
		laser8.GetComponent<Laser>().laserScaleX = 0.7f;
		laser8.transform.parent = parentOfLasers3.transform;
		GameObject laser9  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (-0.8f, -2, 0), Quaternion.identity) as GameObject;
		laser9.GetComponent<Laser>().firstDegrees = 90;
		laser9.GetComponent<Laser>().laserScaleX = 0.7f;
		laser9.transform.parent = parentOfLasers3.transform;

		// The lower-right cluster completes the mirror, with lasers 10 to 12 attached to
		// parentOfLasers4.
		GameObject enemy4 =  Instantiate (Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3 (1.5f, -2, 0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(enemy4);
		GameObject laser10 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1.5f, -2.7f, 0), Quaternion.identity) as GameObject;
		laser10.GetComponent<Laser>().firstDegrees = 0;
		laser10.GetComponent<Laser>().laserScaleX = 0.7f;
		laser10.transform.parent = parentOfLasers4.transform;
		GameObject laser11 =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (1.5f, -1.3f, 0), Quaternion.identity) as GameObject;
		laser11.GetComponent<Laser>().firstDegrees = 0;
		laser11.GetComponent<Laser>().laserScaleX = 0.7f;
		laser11.transform.parent = parentOfLasers4.transform;
		GameObject laser12  =  Instantiate (Resources.Load("Prefab/Laser/LaserGreen"), new Vector3 (0.8f, -2, 0), Quaternion.identity) as GameObject;
		laser12.GetComponent<Laser>().firstDegrees = 90;
		laser12.GetComponent<Laser>().laserScaleX = 0.7f;
		laser12.transform.parent = parentOfLasers4.transform;


	}
}
