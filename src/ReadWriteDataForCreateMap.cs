/*
 * Map files are parsed into laser and enemy templates on one shared instance. Each ReadData call
 * replaces both lists with the root element's direct Laser and Enemy children. A missing numeric
 * attribute gives 0, a missing vector gives (0, 0), and a missing Prefab gives null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

// Reads a map file (Resources/DataConfig/mapconfigN.xml): its <Laser> and <Enemy> elements,
// with attributes named as the fields of LaserClass and EnemyClass, vectors written "x,y".
public class ReadWriteDataForCreateMap {

	public static readonly ReadWriteDataForCreateMap Instance = new ReadWriteDataForCreateMap ();

	public List<LaserClass> _lstLaserTemplete = new List<LaserClass> ();
	public List<EnemyClass> _lstEnemyTemplete = new List<EnemyClass> ();

	public void ReadData (TextAsset textAsset) {
		// Malformed XML throws here. The nullable casts read numbers culture-invariantly and throw
		// on text that is not a number.
		XElement map = XElement.Parse (textAsset.text);
		_lstLaserTemplete = map.Elements ("Laser").Select (e => new LaserClass {
			Id = (int?)e.Attribute ("Id") ?? 0,
			intAction = (int?)e.Attribute ("intAction") ?? 0,
			Position = ReadVector (e, "Position"),
			FirstDegrees = (float?)e.Attribute ("FirstDegrees") ?? 0,
			LaserScaleX = (float?)e.Attribute ("LaserScaleX") ?? 0,
			SpeedRotate = (float?)e.Attribute ("SpeedRotate") ?? 0,
			SpeedMove = (float?)e.Attribute ("SpeedMove") ?? 0,
			LimitPoint1 = ReadVector (e, "LimitPoint1"),
			LimitPoint2 = ReadVector (e, "LimitPoint2")
		}).ToList ();
		_lstEnemyTemplete = map.Elements ("Enemy").Select (e => new EnemyClass {
			Prefab = (string)e.Attribute ("Prefab"),
			Position = ReadVector (e, "Position"),
			Speed = (float?)e.Attribute ("Speed") ?? 0,
			Direction = ReadVector (e, "Direction"),
			FirstDegrees = (float?)e.Attribute ("FirstDegrees") ?? 0
		}).ToList ();
	}

	/// <summary>
	/// For example, "1.5,-2" gives (1.5, -2). Parts after the second are ignored. A value without a
	/// comma throws, because parts has only one entry.
	/// </summary>
	static Vector2 ReadVector (XElement element, string name) {
		string value = (string)element.Attribute (name);
		if (value == null) {
			return new Vector2 (0, 0);
		}
		string[] parts = value.Split (',');
		return new Vector2 (float.Parse (parts [0], CultureInfo.InvariantCulture), float.Parse (parts [1], CultureInfo.InvariantCulture));
	}
}
