using UnityEngine;

// Turns a group of lasers and enemies, its children.
public class ControlParentOfLasers : MonoBehaviour {

	// Degrees a second.
	public float speedRotate;

	void Update () {
		if (MapManager.Instance._StateInGame == StateInGame.Play) {
			transform.Rotate (new Vector3 (0, 0, speedRotate * Time.deltaTime));
		}
	}
}
