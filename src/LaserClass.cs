using UnityEngine;

// A laser of a map file.
public class LaserClass {
	public int Id;
	public int intAction;
	public Vector2 Position;
	public float FirstDegrees;
	public float LaserScaleX;
	public float SpeedRotate;
	public float SpeedMove;
	// The limits of a moving laser: y for MoveVertical, x for MoveHorizontal.
	public Vector2 LimitPoint1;
	public Vector2 LimitPoint2;
}
