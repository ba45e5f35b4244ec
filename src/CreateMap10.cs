/*
 * Builds level 10 in code and ends it once every registered enemy is killed. When MapController's
 * open_map is 10, Start builds the level. It resets the map through MapManager, sets the level
 * timer, spawns the character and center, and places six rotating green lasers. It also adds nine
 * enemies to MapManager.lstEnemies. Update compares MapManager's kill count against that list each
 * frame and, on a match, moves open_map to 11 and calls WinGame. All shared state lives in the
 * MapController and MapManager singletons.
 */
using UnityEngine;
using System.Linq;


public class CreateMap10 : MonoBehaviour {
	
	/// <summary>
	/// Filled only by CreateMapByReadXmlFile from the Resources path in fileName, then handed to
	/// MapManager to build the map from data.
	/// </summary>
	private TextAsset textAsetMapConfig10;
	/// <summary>
	/// Resources path with no file extension, which is the form Resources.Load expects.
	/// </summary>
	private string fileName = "DataConfig/mapconfig10";

	
	/// <summary>
	/// Each of these map scripts checks open_map in Start, so only the one matching the selected
	/// level builds anything.
	/// </summary>
	void Start () {
		if(MapController.Instance.open_map == 10)
		{
			CreateMapByCode();
		}
	}
	
	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		
		// With the nine enemies added in CreateMapByCode, this fires when kill reaches 9. Setting
		// open_map to 11 before WinGame makes the test false on later frames, so WinGame runs once
		// even if win is not set yet.
		if(MapController.Instance.open_map == 10 &&
		   MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
		{
			MapController.Instance.open_map = 11;
			MapManager.Instance.WinGame();
		}
	}

	/// <summary>
	/// Alternative build that takes the layout from the config asset instead of placing objects by
	/// hand. The level time is set before ReadDataAndCreateMap receives the asset.
	/// </summary>
	private void CreateMapByReadXmlFile()
	{
		textAsetMapConfig10 = Resources.Load(fileName) as TextAsset;
		GameObject tmp = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
		GameObject tmp2 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
		
		MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP10;
		MapManager.Instance.ReadDataAndCreateMap(textAsetMapConfig10);
	}

	/// <summary>
	/// MapManager.CreateMap runs before any object is spawned or added to lstEnemies, so the win
	/// check counts only what is added below.
	/// </summary>
	private void CreateMapByCode()
	{
		MapManager.Instance.CreateMap();
		MapManager.Instance.time_in_map = DefineInfoInMap.TIME_ALIVE_MAP10;
		GameObject tmp = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
		GameObject tmp2 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
		
		// Three pairs of lasers. Two sit at y=-0.5, mirrored at x=±1, with speedRotate 100 and
		// -100. Two cross at (1.2,2) at 0° and 90° with speed 50. Two cross at (-1.2,2) with speed
		// -50, so each mirrored pair turns with opposite signs.
		GameObject Laser = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1f,-0.5f,0), Quaternion.identity) as GameObject;
		// The Laser component's fields are set straight after Instantiate, before the object's
		// first frame.
		Laser.GetComponent<Laser>().firstDegrees = 0f;
		Laser.GetComponent<Laser>().laserScaleX = 1f;
		Laser.GetComponent<Laser>()._action = Action.Rotate;
		Laser.GetComponent<Laser>().speedRotate = 100f;
		
		GameObject Laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1f,-0.5f,0), Quaternion.identity) as GameObject;
		Laser1.GetComponent<Laser>().firstDegrees = 0f;
		Laser1.GetComponent<Laser>().laserScaleX = 1f;
		Laser1.GetComponent<Laser>()._action = Action.Rotate;
		Laser1.GetComponent<Laser>().speedRotate = -100f;
		
		GameObject Laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Laser2.GetComponent<Laser>().firstDegrees = 0f;
		Laser2.GetComponent<Laser>().laserScaleX = 1f;
		Laser2.GetComponent<Laser>()._action = Action.Rotate;
		Laser2.GetComponent<Laser>().speedRotate = 50f;
		
		GameObject Laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Laser3.GetComponent<Laser>().firstDegrees = 90f;
		Laser3.GetComponent<Laser>().laserScaleX = 1f;
		Laser3.GetComponent<Laser>()._action = Action.Rotate;
		Laser3.GetComponent<Laser>().speedRotate = 50f;
		
		GameObject Laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Laser4.GetComponent<Laser>().firstDegrees = 0f;
		Laser4.GetComponent<Laser>().laserScaleX = 1f;
		Laser4.GetComponent<Laser>()._action = Action.Rotate;
		Laser4.GetComponent<Laser>().speedRotate = -50f;
		
		GameObject Laser5 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Laser5.GetComponent<Laser>().firstDegrees = 90f;
		Laser5.GetComponent<Laser>().laserScaleX = 1f;
		Laser5.GetComponent<Laser>()._action = Action.Rotate;
		Laser5.GetComponent<Laser>().speedRotate = -50f;
		
		//Enemies
		GameObject Enemy8 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(Enemy8);
		
		// Four circling enemies around the left hub at (-1.2,2), spaced 90° apart (45, 135, 225,
		// 315). They use the same -50 sign as the lasers at that hub.
		GameObject Enemy9 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy9.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45f;
		Enemy9.GetComponent<Enemy_Fly_Circle>().speed = -50f;
		MapManager.Instance.lstEnemies.Add(Enemy9);
		
		GameObject Enemy10 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy10.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135f;
		Enemy10.GetComponent<Enemy_Fly_Circle>().speed = -50f;
		MapManager.Instance.lstEnemies.Add(Enemy10);
		
		GameObject Enemy11 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy11.GetComponent<Enemy_Fly_Circle>().firstDegrees = 225f;
		Enemy11.GetComponent<Enemy_Fly_Circle>().speed = -50f;
		MapManager.Instance.lstEnemies.Add(Enemy11);
		
		GameObject Enemy12 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(-1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy12.GetComponent<Enemy_Fly_Circle>().firstDegrees = 315f;
		Enemy12.GetComponent<Enemy_Fly_Circle>().speed = -50f;
		MapManager.Instance.lstEnemies.Add(Enemy12);
		
		// The right hub at (1.2,2) mirrors the left one with the same four angles and speed +50.
		GameObject Enemy13 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy13.GetComponent<Enemy_Fly_Circle>().firstDegrees = 45f;
		Enemy13.GetComponent<Enemy_Fly_Circle>().speed = 50f;
		MapManager.Instance.lstEnemies.Add(Enemy13);
		
		GameObject Enemy14 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy14.GetComponent<Enemy_Fly_Circle>().firstDegrees = 135f;
		Enemy14.GetComponent<Enemy_Fly_Circle>().speed = 50f;
		MapManager.Instance.lstEnemies.Add(Enemy14);
		
		GameObject Enemy15 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy15.GetComponent<Enemy_Fly_Circle>().firstDegrees = 225f;
		Enemy15.GetComponent<Enemy_Fly_Circle>().speed = 50f;
		MapManager.Instance.lstEnemies.Add(Enemy15);

		GameObject Enemy16 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Fly_Circle"), new Vector3(1.2f,2f,0), Quaternion.identity) as GameObject;
		Enemy16.GetComponent<Enemy_Fly_Circle>().firstDegrees = 315f;
		Enemy16.GetComponent<Enemy_Fly_Circle>().speed = 50f;
		MapManager.Instance.lstEnemies.Add(Enemy16);
	}
}
