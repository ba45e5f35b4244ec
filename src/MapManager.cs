/*
 * MapManager holds one map's state: its enemies, the kill count, the time left, and whether the
 * player is playing or has lost. ReadDataAndCreateMap first resets that state through CreateMap.
 * It then has ReadWriteDataForCreateMap parse the map file and instantiates one LaserGreen prefab
 * per laser and the named enemy prefab per enemy, copying their values onto the scripts. Each
 * Update counts time_in_map down. Awake must run before other scripts read Instance.
 */
using UnityEngine;
using System.Collections.Generic;

public enum StateInGame { Play, Lose }

public class MapManager : MonoBehaviour {

	public static MapManager Instance;

	public List<GameObject> lstEnemies = new List<GameObject>();
	public int kill;
	// The seconds the player has on this map (DefineInfoInMap's TIME_ALIVE).
	public float time_in_map;
	public StateInGame _StateInGame;

	void Awake () {
		Instance = this;
	}

	void Update () {
		if (_StateInGame != StateInGame.Play || MapController.Instance.win) {
			return;
		}
		// The countdown stops once the game is won or lost. For example, with 0.01 s left and a
		// delta of 1/60, the time drops to about -0.0067. It is then set to 0 and the state
		// becomes Lose.
		time_in_map -= Time.deltaTime;
		if (time_in_map <= 0) {
			time_in_map = 0;
			_StateInGame = StateInGame.Lose;
		}
	}

	// A new map; its script sets the time.
	public void CreateMap () {
		// time_in_map is not reset here, so it keeps its old value until the map script sets it.
		lstEnemies.Clear ();
		kill = 0;
		_StateInGame = StateInGame.Play;
		MapController.Instance.win = false;
	}

	public void WinGame () {
		MapController.Instance.win = true;
	}

	public void ReadDataAndCreateMap (TextAsset textAsset) {
		CreateMap ();
		ReadWriteDataForCreateMap.Instance.ReadData (textAsset);
		foreach (LaserClass item in ReadWriteDataForCreateMap.Instance._lstLaserTemplete) {
			GameObject go = Instantiate (Resources.Load ("Prefab/Laser/LaserGreen"), item.Position, Quaternion.identity) as GameObject;
			Laser laser = go.GetComponent<Laser> ();
			laser.firstDegrees = item.FirstDegrees;
			laser.laserScaleX = item.LaserScaleX;
			laser.speedRotate = item.SpeedRotate;
			laser.speedMove = item.SpeedMove;
			laser.intAction = item.intAction;
			// intAction is cast to Action, where 0 is Rotate, 1 is MoveVertical and 2 is
			// MoveHorizontal. A rotating laser gets no limits, and a moving one gets them only on
			// the pair its axis reads.
			laser._action = (Action)item.intAction;
			if (laser._action == Action.MoveVertical) {
				laser.limitPointY1 = item.LimitPoint1;
				laser.limitPointY2 = item.LimitPoint2;
			} else if (laser._action == Action.MoveHorizontal) {
				laser.limitPointX1 = item.LimitPoint1;
				laser.limitPointX2 = item.LimitPoint2;
			}
		}
		foreach (EnemyClass item in ReadWriteDataForCreateMap.Instance._lstEnemyTemplete) {
			GameObject go = Instantiate (Resources.Load ("Prefab/Enemies/" + item.Prefab), item.Position, Quaternion.identity) as GameObject;
			// A prefab may carry EnemySimple, Enemy_Fly_Circle, both, or neither. Speed goes to
			// whichever is present, and every enemy is listed even if it has neither. Lasers are
			// not listed.
			EnemySimple simple = go.GetComponent<EnemySimple> ();
			if (simple != null) {
				simple.speed = item.Speed;
				simple.direction = item.Direction;
			}
			Enemy_Fly_Circle circle = go.GetComponent<Enemy_Fly_Circle> ();
			if (circle != null) {
				circle.speed = item.Speed;
				circle.firstDegrees = item.FirstDegrees;
			}
			lstEnemies.Add (go);
		}
	}
}
