/*
 * Runs level 11: one laser at the origin grows and shrinks continuously while simple enemies drop
 * in from the top. Start spawns the character, center and laser. Update only advances the pulse
 * and spawning while the game is in Play, the play-game UI is shown and the bonus-gold panel is
 * closed. It spawns one enemy every 1.5 s until ten exist. The win test uses a fixed kill count of
 * 10 to match that spawn cap.
 */
using UnityEngine;

public class CreateMap11 : MonoBehaviour {

	private GameObject laser1;
	private float timeCreateEnemy;
	private int randX;
	private int i;
	private float scaleLaser1 = 0.5f;
	private float speedScale = 2f;
	/// <summary>
	/// True while the laser grows; it starts false, so the laser first shrinks from 0.5.
	/// </summary>
	private bool scale;
	
	void Start () {
		if(MapController.Instance.open_map == 11)
		{
			MapManager.Instance.CreateMap();
			MapManager.Instance.time_in_map = 20f;
			GameObject tmp = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
			GameObject tmp2 = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -2.5f, 0), Quaternion.identity) as GameObject;
			//laser 1
			laser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0,0,0), Quaternion.identity) as GameObject;
			laser1.GetComponent<Laser>().firstDegrees = 0f;
			laser1.GetComponent<Laser>().laserScaleX = scaleLaser1;
			laser1.GetComponent<Laser>()._action = Action.Rotate;
			laser1.GetComponent<Laser>().speedRotate = 70f;
				
		}	
	}
	
	void Update () {
		if(MapController.Instance.win)
		{
			return;
		}
		
		if(MapController.Instance.open_map == 11)
		{
			
			if(MapManager.Instance.kill == 10)
			{
				MapController.Instance.open_map = 12;
				MapManager.Instance.WinGame();
			}
			// The timer also advances while the game is paused, so a spawn can happen on the first
			// playable frame afterwards.
			timeCreateEnemy +=Time.deltaTime;
			if(MapManager.Instance._StateInGame == StateInGame.Play  && UI_Manager.Instance._UIState == UIState.UIPlayGame && !UI_Manager.Instance.uiBonusGold)
			{
				// Ping-pong between 0.2 and 3.5 at 2 units per second. From 0.5 it shrinks for
				// about 0.15 s, then grows for about 1.65 s before turning back.
				if(scaleLaser1<= 0.2f)
				{
					scale = true;
				}
				if(scale)
				{
					scaleLaser1 += speedScale * Time.deltaTime;
				}
					
				if(scaleLaser1 >=3.5f)
				{
					scale = false;
				}
				
				if(!scale)
				{				
					scaleLaser1 -= speedScale * Time.deltaTime;
				}
				
				laser1.GetComponent<Laser>().laserScaleX = scaleLaser1;
				
				
				if(timeCreateEnemy >= 1.5f && i< 10)
				{
					// The integer Random.Range excludes its upper bound, so the enemy's x is -2,
					// -1, 0, 1 or 2.
					randX = Random.Range(-2,3);
					GameObject Enemy = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(randX,3.3f,0), Quaternion.identity) as GameObject;
					MapManager.Instance.lstEnemies.Add(Enemy);
					// Indexing by i reaches the enemy just added only while lstEnemies held no
					// other entries before this level's spawns.
					MapManager.Instance.lstEnemies[i].GetComponent<EnemySimple>().direction = Vector3.down;
					MapManager.Instance.lstEnemies[i].GetComponent<EnemySimple>().speed = 1;
					i++;
					timeCreateEnemy = 0;
				}
			}
			
		}
		
		
		
	}
}
