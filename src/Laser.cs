/*
 * Lasers are configured from map data by MapManager. Start sets the laser's first turn. Each
 * Update first reapplies laserScaleX as the x scale, even outside Play. Then, only while the game
 * is in Play, it either rotates at speedRotate, or moves along y or x at speedMove and reverses at
 * that axis's limits.
 */
using UnityEngine;

public enum Action { Rotate, MoveVertical, MoveHorizontal }

public class Laser : MonoBehaviour {

	public float firstDegrees;
	// The laser's length.
	public float laserScaleX;
	public float speedRotate;
	public float speedMove;
	public Action _action;
	public int intAction;
	public Vector2 directionOfLaser;
	// The laser turns back at these; where a pair is left unset it moves on freely.
	public Vector2 limitPointX1, limitPointX2;
	public Vector2 limitPointY1, limitPointY2;

	void Start () {
		transform.eulerAngles = new Vector3 (0, 0, firstDegrees);
	}

	void Update () {
		transform.localScale = new Vector3 (laserScaleX, transform.localScale.y, transform.localScale.z);
		if (MapManager.Instance._StateInGame != StateInGame.Play) {
			return;
		}
		switch (_action) {
		case Action.Rotate:
			transform.Rotate (new Vector3 (0, 0, speedRotate * Time.deltaTime));
			break;
		case Action.MoveVertical:
			transform.position += new Vector3 (0, speedMove * Time.deltaTime, 0);
			speedMove = TurnBack (transform.position.y, limitPointY1.y, limitPointY2.y);
			break;
		case Action.MoveHorizontal:
			transform.position += new Vector3 (speedMove * Time.deltaTime, 0, 0);
			speedMove = TurnBack (transform.position.x, limitPointX1.x, limitPointX2.x);
			break;
		}
	}

	/// <summary>
	/// Equal limits, including both left at zero, mean the laser never turns back. Otherwise the
	/// sign of speedMove flips only when the laser is at or past a limit while still heading
	/// outward. For example, with limits 1 and -1 and a speed of 2, a y of 1.03 gives -2. On the
	/// next frame y is still above 1 but the speed is negative, so it does not flip again.
	/// </summary>
	float TurnBack (float at, float limit1, float limit2) {
		if (limit1 == limit2) {
			return speedMove;
		}
		if ((at >= System.Math.Max (limit1, limit2) && speedMove > 0) || (at <= System.Math.Min (limit1, limit2) && speedMove < 0)) {
			return -speedMove;
		}
		return speedMove;
	}
}
