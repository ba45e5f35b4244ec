/*
 * Runs level 12: three fixed lasers and four simple enemies, plus two vertical lasers that take
 * turns being on. All are children of one "Parent" instance at (0,1). Update first checks whether
 * kill equals the number of registered enemies; on a match it moves open_map to 13 and calls
 * WinGame. Then, only while _StateInGame is Play, it flips the two alternating lasers once per
 * second.
 */
using UnityEngine;
using System.Linq;

public class CreateMap12 : MonoBehaviour {
	
	/// <summary>
	/// Holds every laser and enemy. Assigning transform.parent keeps each child's world position,
	/// so the coordinates given at Instantiate stay where they are.
	/// </summary>
	private GameObject parentOfLasers;
	/// <summary>
	/// The vertical lasers at x=-2 and x=0 that alternate; the one at x=2 stays on.
	/// </summary>
	private GameObject laser4;
	private GameObject laser5;
	
	private float countTime = 0f;
	private float timeDelayOnOffLaser = 1f;
	/// <summary>
	/// Neither alternating laser is switched at creation, so until the first toggle both keep the
	/// prefab's active state.
	/// </summary>
	private bool onLaser = true;
	void Start () {
		if(MapController.Instance.open_map == 12)
		{
			CreateMapByCode();
		}	
	}
	
	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		
		if(MapController.Instance.open_map == 12)
		{
			// With the four enemies from CreateMapByCode, this fires at kill 4. open_map moves to
			// 13 before WinGame so this runs only once.
			if(MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
			{
				MapController.Instance.open_map = 13;
				MapManager.Instance.WinGame();
			}
			
			if(MapManager.Instance._StateInGame == StateInGame.Play)
			{
				// Resetting to 0 rather than subtracting drops the overshoot, so each period is
				// slightly longer than 1 s.
				countTime += Time.deltaTime;
				if(countTime >= timeDelayOnOffLaser)
				{
					countTime = 0f;
					onLaser = !onLaser;
					// At 1 s onLaser becomes false, so the x=-2 laser turns off and the x=0 laser
					// turns on. At 2 s the pair swaps back, and so on.
					if(!onLaser)
					{
						laser4.SetActive(false);
						laser5.SetActive(true);
					}else
					{
						laser4.SetActive(true);
						laser5.SetActive(false);
					}
				}
			}
		}
	}
	
	private void CreateMapByCode()
	{
		MapManager.Instance.CreateMap();
		MapManager.Instance.time_in_map = 20f;
		// The character and center start at y=-3 here, lower than the -2.5 used in levels 10 and
		// 11.
		GameObject tmp = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;
		GameObject tmp2 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;
		
		parentOfLasers = Instantiate(Resources.Load("Prefab/Parent"), new Vector3(0,1,0), Quaternion.identity) as GameObject;
		
		
		
		// Two horizontal lasers (0°, scale 2) at y=2.5 and y=-0.5 frame the box. Three vertical
		// ones (90°, scale 1.5) sit at x=2, -2 and 0 along y=1.
		GameObject Laser = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,2.5f,0), Quaternion.identity) as GameObject;
		Laser.GetComponent<Laser>().firstDegrees = 0f;
		Laser.GetComponent<Laser>().laserScaleX = 2f;
		
		Laser.transform.parent = parentOfLasers.transform;
		
		
		GameObject Laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,-0.5f,0), Quaternion.identity) as GameObject;
		Laser1.GetComponent<Laser>().firstDegrees = 0f;
		Laser1.GetComponent<Laser>().laserScaleX = 2f;
		Laser1.transform.parent = parentOfLasers.transform;
		
		GameObject Laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(2f,1f,0), Quaternion.identity) as GameObject;
		Laser2.GetComponent<Laser>().firstDegrees = 90f;
		Laser2.GetComponent<Laser>().laserScaleX = 1.5f;
		Laser2.transform.parent = parentOfLasers.transform;
		
		laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-2f,1f,0), Quaternion.identity) as GameObject;
		laser4.GetComponent<Laser>().firstDegrees = 90f;
		laser4.GetComponent<Laser>().laserScaleX = 1.5f;
		laser4.transform.parent = parentOfLasers.transform;
		
		laser5 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,1f,0), Quaternion.identity) as GameObject;
		laser5.GetComponent<Laser>().firstDegrees = 90f;
		laser5.GetComponent<Laser>().laserScaleX = 1.5f;
		laser5.transform.parent = parentOfLasers.transform;
		
		//Enemies
		GameObject Enemy18 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1,2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(Enemy18);
		Enemy18.transform.parent = parentOfLasers.transform;
		
		GameObject Enemy19 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1,2,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(Enemy19);
		Enemy19.transform.parent = parentOfLasers.transform;
		
		GameObject Enemy20 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-1,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(Enemy20);
		Enemy20.transform.parent = parentOfLasers.transform;
		
		GameObject Enemy21 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(1,0,0), Quaternion.identity) as GameObject;
		MapManager.Instance.lstEnemies.Add(Enemy21);
		Enemy21.transform.parent = parentOfLasers.transform;
	}

}
