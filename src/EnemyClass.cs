using UnityEngine;

// An enemy of a map file.
public class EnemyClass {
	// The prefab's name in Prefab/Enemies.
	public string Prefab;
	public Vector2 Position;
	public float Speed;
	public Vector2 Direction;
	public float FirstDegrees;
}
