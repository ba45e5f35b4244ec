/*
 * Runs level 13: a grid of five stationary lasers whose on/off states all flip each second, around
 * eight simple enemies. Lasers and their states are kept in two parallel lists, where index i
 * holds a laser and its current flag. Update flips every flag once per second and applies it with
 * SetActive, but only in Play state with the play-game UI shown and no bonus-gold panel. When kill
 * equals the enemy count, open_map moves to 14 and WinGame is called.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class CreateMap13 : MonoBehaviour {
	
	/// <summary>
	/// Must stay the same length and order as _lst_BoolActiveLaser; the loop in Update assumes five
	/// entries in each.
	/// </summary>
	private List<GameObject> _lst_Lasers;
	/// <summary>
	/// Start pattern: the horizontal lasers (1, 3, 5) are true and the vertical ones (2, 4) are
	/// false. bool is a value type, so the list gets copies and these fields never change
	/// afterwards.
	/// </summary>
	private bool onLaser1 = true;
	private bool onLaser2;
	private bool onLaser3 = true;
	private bool onLaser4;
	private bool onLaser5 = true;
	private List<bool> _lst_BoolActiveLaser;
	
	private float countTime = 0f;
	private float timeDelayOnOffLaser = 1f;
	
	void Start () {
		if(MapController.Instance.open_map == 13)
		{
			MapManager.Instance.CreateMap();
			MapManager.Instance.time_in_map = 30f;
			GameObject tmp = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;
			GameObject tmp2 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;
			
			// Both lists are created only when this level is selected, so Update's loop depends on
			// the same open_map check.
			_lst_Lasers = new List<GameObject>();
			_lst_BoolActiveLaser = new List<bool>();
			// The starting flags are not applied at creation, so all five lasers begin in the
			// prefab's state. At 1 s the horizontal lasers are set off and the vertical ones on,
			// then they swap every second.
			GameObject Laser = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
			Laser.GetComponent<Laser>().firstDegrees = 0f;
			Laser.GetComponent<Laser>().laserScaleX = 3.1f;
			_lst_Lasers.Add(Laser);
			_lst_BoolActiveLaser.Add(onLaser1);
			
			// Vertical lasers at x=±1.5 use a longer scale (3.3) than the horizontal ones (3.1).
			GameObject Laser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.5f,0,0), Quaternion.identity) as GameObject;
			Laser2.GetComponent<Laser>().firstDegrees = 90f;
			Laser2.GetComponent<Laser>().laserScaleX = 3.3f;
			_lst_Lasers.Add(Laser2);
			_lst_BoolActiveLaser.Add(onLaser2);
			
			GameObject Laser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,2,0), Quaternion.identity) as GameObject;
			Laser3.GetComponent<Laser>().firstDegrees = 0f;
			Laser3.GetComponent<Laser>().laserScaleX = 3.1f;
			_lst_Lasers.Add(Laser3);
			_lst_BoolActiveLaser.Add(onLaser3);
			
			GameObject Laser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.5f,0,0), Quaternion.identity) as GameObject;
			Laser4.GetComponent<Laser>().firstDegrees = 90f;
			Laser4.GetComponent<Laser>().laserScaleX = 3.3f;
			_lst_Lasers.Add(Laser4);
			_lst_BoolActiveLaser.Add(onLaser4);
			
			GameObject Laser5 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,-2f,0), Quaternion.identity) as GameObject;
			Laser5.GetComponent<Laser>().firstDegrees = 0f;
			Laser5.GetComponent<Laser>().laserScaleX = 3.1f;
			_lst_Lasers.Add(Laser5);
			_lst_BoolActiveLaser.Add(onLaser5);
			
			// Eight enemies at x=±2 and y=3, 1, -1, -3, all outside the vertical lasers at x=±1.5.
			GameObject Enemy22 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,1,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy22);
			
			GameObject Enemy23 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,1,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy23);
			
			GameObject Enemy24 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,3,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy24);
			
			GameObject Enemy25 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,3,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy25);
			
			GameObject Enemy26 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,-3,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy26);
			
			GameObject Enemy27 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,-3,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy27);
			
			GameObject Enemy28 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-2,-1,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy28);
			
			GameObject Enemy29 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(2,-1,0), Quaternion.identity) as GameObject;
			MapManager.Instance.lstEnemies.Add(Enemy29);
		}
	}
	

	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		
		if(MapController.Instance.open_map == 13)
		{
			// With eight enemies registered this fires at kill 8. Changing open_map first stops it
			// from running again.
			if(MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
			{
				MapController.Instance.open_map = 14;
				MapManager.Instance.WinGame();
			}
			
			if(MapManager.Instance._StateInGame == StateInGame.Play  && UI_Manager.Instance._UIState == UIState.UIPlayGame && !UI_Manager.Instance.uiBonusGold)
			{
				countTime += Time.deltaTime;
				if(countTime >= timeDelayOnOffLaser)
				{
					// The bound 5 is fixed and must match the number of lasers added in Start.
					for(int i=0;i<5;i++)
					{
						_lst_BoolActiveLaser[i] = !_lst_BoolActiveLaser[i];
						_lst_Lasers[i].SetActive(_lst_BoolActiveLaser[i]);
					}
					// Resetting to zero drops any overshoot past one second.
					countTime = 0f;
				}
			}	
		}
	}
}
