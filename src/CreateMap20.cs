/*
 * Builds map 20 in code: a frame of four lasers under one parent object around the character's
 * spawn point, and twelve circling enemies in an inner ring of four and an outer ring of eight.
 * Start builds the map only when map 20 is open. Update then keeps the parent's speed at 30 and
 * moves on to map 21 once kill equals the enemy count.
 */
using UnityEngine;

public class CreateMap20 : MonoBehaviour {
	/// <summary>
	/// Only CreateMapByCode sets this, so Update can use it only if map 20 was already open when
	/// Start ran.
	/// </summary>
	private GameObject parentOfLasers1;
	public CreateMap20()
	{}
	// Use this for initialization
	void Start () {
		if(MapController.Instance.open_map == 20)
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
		if(MapController.Instance.open_map == 20)
		{
			// Written every frame, so any other value put into speedRotate lasts at most one
			// frame.
			parentOfLasers1.GetComponent<ControlParentOfLasers>().speedRotate = 30;
			// The twelve enemies added in CreateMapByCode all count toward lstEnemies.Count, so
			// kill has to reach at least twelve.
			if(MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
			{
				// Moving open_map to 21 first makes the map-20 checks fail on later frames, so
				// WinGame is reached only once from here.
				MapController.Instance.open_map = 21;		
				MapManager.Instance.WinGame();
			}
		}
	}

	/// <summary>
	/// CreateMap runs first and time_in_map is then set to 60. After that come the character, the
	/// laser frame and the enemies, and each enemy is added to lstEnemies as it is made.
	/// </summary>
	void CreateMapByCode()
	{
		MapManager.Instance.CreateMap();
		MapManager.Instance.time_in_map = 60;
		
		// The character and its center both start at (0,-1.5,0), the middle of the laser frame
		// built below.
		GameObject cha = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0,-1.5f,0), Quaternion.identity) as GameObject;
		GameObject cenChar = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0,-1.5f,0), Quaternion.identity) as GameObject;

		//create parentOfLasers1
		parentOfLasers1 = Instantiate(Resources.Load("Prefab/Parent"), new Vector3(0,0,0), Quaternion.identity) as GameObject;

		// Lasers 1 and 2, at y -2 and -1 with firstDegrees 0 and scale 1.2, sit 0.5 below and
		// above the character. Lasers 3 and 4, at x -1.2 and 1.2 with firstDegrees 90 and scale
		// 0.5, close the sides.
		GameObject laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(0,-2,0), Quaternion.identity) as GameObject;
		laser1.GetComponent<Laser>().laserScaleX = 1.2f;
		laser1.GetComponent<Laser>().firstDegrees = 0;
		// Parenting each laser to parentOfLasers1 makes it follow any movement of that object's
		// transform.
		laser1.transform.parent = parentOfLasers1.transform;

		GameObject laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(0,-1,0), Quaternion.identity) as GameObject;
		laser2.GetComponent<Laser>().laserScaleX = 1.2f;
		laser2.GetComponent<Laser>().firstDegrees = 0;
		laser2.transform.parent = parentOfLasers1.transform;

		GameObject laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(-1.2f,-1.5f,0), Quaternion.identity) as GameObject;
		laser3.GetComponent<Laser>().laserScaleX = 0.5f;
		laser3.GetComponent<Laser>().firstDegrees = 90;		
		laser3.transform.parent = parentOfLasers1.transform;

		GameObject laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(1.2f,-1.5f,0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().laserScaleX = 0.5f;
		laser4.GetComponent<Laser>().firstDegrees = 90;		
		laser4.transform.parent = parentOfLasers1.transform;

		// Each enemy root stays at the origin and only its child named Enemy, which the prefab
		// must contain, is moved. The child's distance from the origin sets the ring: 0.5 for
		// these four.
		GameObject en4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en4.transform.FindChild("Enemy").transform.position = new Vector3(0,0.5f,0);
		// firstDegrees 0, 90, 180 and 270 put the inner four a quarter turn apart.
		en4.GetComponent<Enemy_Fly_Circle>().firstDegrees = 0;
		MapManager.Instance.lstEnemies.Add(en4);

		GameObject en2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en2.transform.FindChild("Enemy").transform.position = new Vector3(0,0.5f,0);
		en2.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;
		MapManager.Instance.lstEnemies.Add(en2);

		GameObject en3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en3.transform.FindChild("Enemy").transform.position = new Vector3(0,0.5f,0);
		en3.GetComponent<Enemy_Fly_Circle>().firstDegrees = 180;
		MapManager.Instance.lstEnemies.Add(en3);

		GameObject en1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en1.transform.FindChild("Enemy").transform.position = new Vector3(0,0.5f,0);
		en1.GetComponent<Enemy_Fly_Circle>().firstDegrees = 270;
		MapManager.Instance.lstEnemies.Add(en1);

		GameObject en42 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		// Outer ring at distance 2.5. These four take 0, 90, 180 and 270 and the next four take
		// 45, 135, 225 and 315, so the eight sit an eighth of a turn apart.
		en42.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en42.GetComponent<Enemy_Fly_Circle>().firstDegrees = 0;
		MapManager.Instance.lstEnemies.Add(en42);

		GameObject en22 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en22.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en22.GetComponent<Enemy_Fly_Circle>().firstDegrees = 90;
		MapManager.Instance.lstEnemies.Add(en22);

		GameObject en32 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en32.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en32.GetComponent<Enemy_Fly_Circle>().firstDegrees = 180;
		MapManager.Instance.lstEnemies.Add(en32);
		
		GameObject en12 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en12.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en12.GetComponent<Enemy_Fly_Circle>().firstDegrees = 270;
		MapManager.Instance.lstEnemies.Add(en12);


		GameObject en43 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en43.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en43.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45;
		MapManager.Instance.lstEnemies.Add(en43);

		GameObject en23 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en23.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en23.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135;
		MapManager.Instance.lstEnemies.Add(en23);

		GameObject en33 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en33.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en33.GetComponent<Enemy_Fly_Circle>().firstDegrees = 225;
		MapManager.Instance.lstEnemies.Add(en33);
		
		GameObject en13 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		en13.transform.FindChild("Enemy").transform.position = new Vector3(0,2.5f,0);
		en13.GetComponent<Enemy_Fly_Circle>().firstDegrees = 315;
		MapManager.Instance.lstEnemies.Add(en13);
	}
}
