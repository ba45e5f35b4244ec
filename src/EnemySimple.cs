using UnityEngine;

public class EnemySimple : MonoBehaviour {

	public Vector2 direction;
	public float speed;

	// The edges of the play area, where an enemy turns back.
	const float EDGE_X = 2.3f;
	const float EDGE_Y = 3.3f;

	void Update () {
		if (MapManager.Instance._StateInGame != StateInGame.Play) {
			return;
		}
		Vector3 position = transform.position + (Vector3)(direction * speed * Time.deltaTime);
		transform.position = position;
		if ((position.x <= -EDGE_X && direction.x < 0) || (position.x >= EDGE_X && direction.x > 0)) {
			direction.x = -direction.x;
		}
		if ((position.y <= -EDGE_Y && direction.y < 0) || (position.y >= EDGE_Y && direction.y > 0)) {
			direction.y = -direction.y;
		}
	}

	// The enemy dies when the player's character touches it.
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player") {
			MapManager.Instance.kill++;
			Destroy (gameObject);
		}
	}
}
