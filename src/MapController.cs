using UnityEngine;

public class MapController : MonoBehaviour {

	public static MapController Instance;

	// The map the scene builds; a won map sets the next.
	public int open_map;
	public bool win;

	void Awake () {
		Instance = this;
	}
}
