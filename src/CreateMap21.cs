/*
 * Builds map 21 in two waves. When map 21 is open, Start builds a square of four lasers under a
 * shared parent and four enemies at its corners. When kill equals the enemy count, Update adds a
 * second wave of five enemies inside the square and two rotating red lasers. The next time kill
 * catches up, Update moves on to map 22. A flag field records which wave is running.
 */
using UnityEngine;

public class CreateMap21 : MonoBehaviour {
	/// <summary>
	/// Created in CreateMapByCode; Update sets its speed and the second wave is parented to it.
	/// </summary>
	private GameObject parentOfLasers1;
	private GameObject laser1;
	/// <summary>
	/// False during the first wave and set once the second wave exists, so the next full clear ends
	/// the map instead of spawning again.
	/// </summary>
	private bool isKillAllEnemyOutBox;
	public CreateMap21()
	{}
	// Use this for initialization
	void Start () {
		if(MapController.Instance.open_map == 21)
		{
			CreateMapByCode();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		if(MapController.Instance.open_map == 21)
		{
			parentOfLasers1.GetComponent<ControlParentOfLasers>().speedRotate = 30;
			// Example: if lstEnemies starts with just the four corner enemies, kill 4 equals count
			// 4 and the second wave is added, which makes the count 9. The map then ends only when
			// kill reaches 9.
			if(MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
			{
				if(isKillAllEnemyOutBox)
				{
					MapController.Instance.open_map = 22;
					MapManager.Instance.WinGame();
				}
				else
				{
					// Adding enemies raises lstEnemies.Count above kill, so this branch does not
					// run again on the next frame.
					CreateEnemiesInBox();
					isKillAllEnemyOutBox = true;
				}
			}
		}
	}

	void CreateMapByCode()
	{
		MapManager.Instance.CreateMap();
		MapManager.Instance.time_in_map = 30;
		
		GameObject cha = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		GameObject cenChar = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0,0,0), Quaternion.identity) as GameObject;

		//create parentOfLasers1
		parentOfLasers1 = Instantiate(Resources.Load("Prefab/Parent"), new Vector3(0,0,0), Quaternion.identity) as GameObject;

		// The four green lasers, at (0,±2) with firstDegrees 0 and at (±2,0) with firstDegrees 90,
		// all at scale 2, outline a square around the origin where the character starts.
		laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,2,0), Quaternion.identity) as GameObject;
		laser1.GetComponent<Laser>().firstDegrees = 0;
		laser1.GetComponent<Laser>().laserScaleX = 2;
		laser1.transform.parent = parentOfLasers1.transform;
		
		GameObject laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,-2,0), Quaternion.identity) as GameObject;
		laser2.GetComponent<Laser>().firstDegrees = 0;
		laser2.GetComponent<Laser>().laserScaleX = 2;
		laser2.transform.parent = parentOfLasers1.transform;
		
		GameObject laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(2,0,0), Quaternion.identity) as GameObject;
		laser3.GetComponent<Laser>().firstDegrees = 90;
		laser3.GetComponent<Laser>().laserScaleX = 2;
		laser3.transform.parent = parentOfLasers1.transform;
		
		GameObject laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-2,0,0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().firstDegrees = 90;
		laser4.GetComponent<Laser>().laserScaleX = 2;
		laser4.transform.parent = parentOfLasers1.transform;
		
		// The first wave stands at the square's four corners, (±2,±2).
		GameObject en1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en1);
		
		GameObject en3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,-2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en3);
		
		GameObject en2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en2);
		
		GameObject en4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,-2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en4);
	}

	void CreateEnemiesInBox()
	{
		GameObject en1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en1);
		// Parenting the inner enemies to the laser parent keeps them inside the square as it
		// moves.
		en1.transform.parent = parentOfLasers1.transform;

		GameObject en2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en2);
		en2.transform.parent = parentOfLasers1.transform;

		GameObject en3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en3);
		en3.transform.parent = parentOfLasers1.transform;

		GameObject en4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0,1,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en4);
		en4.transform.parent = parentOfLasers1.transform;

		GameObject en5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0,-1,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(en5);
		en5.transform.parent = parentOfLasers1.transform;

		//create two laser for kill all when enter box
		GameObject laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserRed"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		// Both red lasers sit at the origin with the Rotate action and speed -100 and are not
		// parented. laser4 starts at 90 degrees while laser3 keeps the prefab's firstDegrees.
		laser3.GetComponent<Laser>()._action = Action.Rotate;
		laser3.GetComponent<Laser>().speedRotate = -100;
		laser3.GetComponent<Laser>().laserScaleX = 1f;

		GameObject laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserRed"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>()._action = Action.Rotate;
		laser4.GetComponent<Laser>().speedRotate = -100;
		laser4.GetComponent<Laser>().laserScaleX = 1f;
		laser4.GetComponent<Laser>().firstDegrees = 90;
	}
}
