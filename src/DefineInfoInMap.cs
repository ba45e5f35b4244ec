/*
 * Holds an alive time for each of maps 1 to 10. The level scripts for maps 7 to 9 copy their value
 * into MapManager.Instance.time_in_map when building their map.
 */
using UnityEngine;

public class DefineInfoInMap {
	public const float TIME_ALIVE_MAP1 = 20f;
	public const float TIME_ALIVE_MAP2 = 15f;
	public const float TIME_ALIVE_MAP3 = 15f;
	public const float TIME_ALIVE_MAP4 = 15f;
	public const float TIME_ALIVE_MAP5 = 20f;
    public const float TIME_ALIVE_MAP6 = 30f;
    public const float TIME_ALIVE_MAP7 = 20f;
	public const float TIME_ALIVE_MAP8 = 20f;
	public const float TIME_ALIVE_MAP9 = 20f;
	public const float TIME_ALIVE_MAP10 = 30f;
}
