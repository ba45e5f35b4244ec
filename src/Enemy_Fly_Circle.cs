using UnityEngine;

// Turns, so that its child "Enemy" circles it.
public class Enemy_Fly_Circle : MonoBehaviour {

	public float firstDegrees;
	// Degrees a second.
	public float speed;

	void Start () {
		transform.eulerAngles = new Vector3 (0, 0, firstDegrees);
	}

	void Update () {
		if (MapManager.Instance._StateInGame == StateInGame.Play) {
			transform.Rotate (new Vector3 (0, 0, speed * Time.deltaTime));
		}
	}
}
