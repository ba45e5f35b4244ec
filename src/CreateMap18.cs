/*
 * Builds level 18 in Start when the shared map index equals 18, then uses Update to watch for the
 * end of the level. Start asks MapManager to set up the map and sets a time limit of 50. It then
 * places the character and center prefabs, instantiates 33 static green lasers with their angle
 * and scale set, and spawns five enemies that it registers in MapManager's enemy list. Update
 * compares MapManager's kill counter with the size of that list. When they match, it moves the map
 * index to 19 and calls WinGame. The only state shared with the other level scripts is the
 * MapController and MapManager singletons, so the kill counter and the enemy list must refer to
 * this level alone for the check to line up.
 */
using UnityEngine;

/// <summary>
/// Both Unity callbacks test open_map against 18, so this component does nothing while another map
/// number is active.
/// </summary>
public class CreateMap18 : MonoBehaviour {

	/// <summary>
	/// Runs once when the component starts; if open_map is not 18 at that moment nothing is built,
	/// although Update still checks every later frame.
	/// </summary>
	void Start () {
        if (MapController.Instance.open_map == 18)
        {
            // CreateMap runs before the time limit is written and before any enemy is added, so
            // whatever it prepares in MapManager is in place before those writes.
            MapManager.Instance.CreateMap();
            // This level's time limit is 50; map 19 sets 40 in the same field.
            MapManager.Instance.time_in_map = 50;
            // create center
            GameObject NewChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(-2f, -3f, 0), Quaternion.identity) as GameObject;
            // The center is placed at (-2, -3), the same point as the character on the line above;
            // move both together if the start point changes.
            GameObject NewCenter = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(-2f, -3f, 0), Quaternion.identity) as GameObject;


            // The first four lasers form the outer frame. The 0-degree pair sits at y = -3.3 and
            // 3.3 with scale 2.3, and the 90-degree pair sits at x = -2.3 and 2.3 with scale 3.3.
            // Each pair's scale therefore equals the other pair's distance from the origin, so
            // change all four together to resize the frame.
            GameObject NewLaser1 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, -3.3f, 0f), Quaternion.identity) as GameObject;
            // The angle and scale are written directly after Instantiate, in the same frame and
            // before the new object's own Start runs, so anything the Laser reads in its Start
            // sees these values.
            NewLaser1.GetComponent<Laser>().firstDegrees = 0;
            NewLaser1.GetComponent<Laser>().laserScaleX = 2.3f;

            GameObject NewLaser2 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, 3.3f, 0f), Quaternion.identity) as GameObject;
            NewLaser2.GetComponent<Laser>().firstDegrees = 0;
            NewLaser2.GetComponent<Laser>().laserScaleX = 2.3f;

            // The vertical sides of the frame use firstDegrees 90 and keep their Flare child, as
            // do lasers 1 and 2; only these four lasers leave the flare active.
            GameObject NewLaser3 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-2.3f, 0f, 0f), Quaternion.identity) as GameObject;
            NewLaser3.GetComponent<Laser>().firstDegrees = 90;
            NewLaser3.GetComponent<Laser>().laserScaleX = 3.3f;

            GameObject NewLaser4 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(2.3f, 0f, 0f), Quaternion.identity) as GameObject;
            NewLaser4.GetComponent<Laser>().firstDegrees = 90;
            NewLaser4.GetComponent<Laser>().laserScaleX = 3.3f;

            // Lasers 5 to 19 all use firstDegrees 0 and lasers 20 to 33 all use 90; each one is
            // set only by its position and scale, and all of them lie inside the frame.
            GameObject NewLaser5 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.475f, -1.1f, 0f), Quaternion.identity) as GameObject;
            NewLaser5.GetComponent<Laser>().firstDegrees = 0;
            NewLaser5.GetComponent<Laser>().laserScaleX = 0.825f;
            // FindChild looks for a child named Flare and returns null when there is none, so the
            // LaserGreen prefab must keep a child with that name or this line and every one like
            // it throws.
            NewLaser5.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser6 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.9f, 1.1f, 0f), Quaternion.identity) as GameObject;
            NewLaser6.GetComponent<Laser>().firstDegrees = 0;
            NewLaser6.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser6.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser7 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.86f, 1.1f, 0f), Quaternion.identity) as GameObject;
            NewLaser7.GetComponent<Laser>().firstDegrees = 0;
            NewLaser7.GetComponent<Laser>().laserScaleX = 0.42f;
            NewLaser7.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser8 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.4f, 2.2f, 0f), Quaternion.identity) as GameObject;
            NewLaser8.GetComponent<Laser>().firstDegrees = 0;
            NewLaser8.GetComponent<Laser>().laserScaleX = 1.05f;
            NewLaser8.transform.FindChild("Flare").gameObject.SetActive(false);

            // Lasers 9 and 10, and lasers 12 and 13, are mirror pairs about x = 0 at x = ±1.05,
            // each with scale 0.4; edit both sides of a pair to keep the layout symmetric.
            GameObject NewLaser9 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.05f, 1.65f, 0f), Quaternion.identity) as GameObject;
            NewLaser9.GetComponent<Laser>().firstDegrees = 0;
            NewLaser9.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser9.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser10 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.05f, 1.65f, 0f), Quaternion.identity) as GameObject;
            NewLaser10.GetComponent<Laser>().firstDegrees = 0;
            NewLaser10.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser10.transform.FindChild("Flare").gameObject.SetActive(false);

            // Lasers 11, 14, 15 and 19 lie on x = 0 with the same scale of 0.65, at y = 1.1,
            // -0.37, -1.83 and 2.75.
            GameObject NewLaser11 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, 1.1f, 0f), Quaternion.identity) as GameObject;
            NewLaser11.GetComponent<Laser>().firstDegrees = 0;
            NewLaser11.GetComponent<Laser>().laserScaleX = 0.65f;
            NewLaser11.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser12 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.05f, 0.37f, 0f), Quaternion.identity) as GameObject;
            NewLaser12.GetComponent<Laser>().firstDegrees = 0;
            NewLaser12.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser12.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser13 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.05f, 0.37f, 0f), Quaternion.identity) as GameObject;
            NewLaser13.GetComponent<Laser>().firstDegrees = 0;
            NewLaser13.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser13.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser14 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, -0.37f, 0f), Quaternion.identity) as GameObject;
            NewLaser14.GetComponent<Laser>().firstDegrees = 0;
            NewLaser14.GetComponent<Laser>().laserScaleX = 0.65f;
            NewLaser14.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser15 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, -1.83f, 0f), Quaternion.identity) as GameObject;
            NewLaser15.GetComponent<Laser>().firstDegrees = 0;
            NewLaser15.GetComponent<Laser>().laserScaleX = 0.65f;
            NewLaser15.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser16 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.05f, -2.57f, 0f), Quaternion.identity) as GameObject;
            NewLaser16.GetComponent<Laser>().firstDegrees = 0;
            NewLaser16.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser16.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser17 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.05f, -1.1f, 0f), Quaternion.identity) as GameObject;
            NewLaser17.GetComponent<Laser>().firstDegrees = 0;
            NewLaser17.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser17.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser18 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.9f, -0.37f, 0f), Quaternion.identity) as GameObject;
            NewLaser18.GetComponent<Laser>().firstDegrees = 0;
            NewLaser18.GetComponent<Laser>().laserScaleX = 0.4f;
            NewLaser18.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser19 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, 2.75f, 0f), Quaternion.identity) as GameObject;
            NewLaser19.GetComponent<Laser>().firstDegrees = 0;
            NewLaser19.GetComponent<Laser>().laserScaleX = 0.65f;
            NewLaser19.transform.FindChild("Flare").gameObject.SetActive(false);

            // Laser 21 at (-0.65, -1.45) has scale 1.1, the largest of lasers 5 to 33; most of the
            // other 90-degree segments use 0.36.
            GameObject NewLaser20 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.45f, -2.2f, 0f), Quaternion.identity) as GameObject;
            NewLaser20.GetComponent<Laser>().firstDegrees = 90;
            NewLaser20.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser20.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser21 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.65f, -1.45f, 0f), Quaternion.identity) as GameObject;
            NewLaser21.GetComponent<Laser>().firstDegrees = 90;
            NewLaser21.GetComponent<Laser>().laserScaleX = 1.1f;
            NewLaser21.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser22 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, -2.95f, 0f), Quaternion.identity) as GameObject;
            NewLaser22.GetComponent<Laser>().firstDegrees = 90;
            NewLaser22.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser22.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser23 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0.65f, -2.2f, 0f), Quaternion.identity) as GameObject;
            NewLaser23.GetComponent<Laser>().firstDegrees = 90;
            NewLaser23.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser23.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser24 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0.65f, -0.7f, 0f), Quaternion.identity) as GameObject;
            NewLaser24.GetComponent<Laser>().firstDegrees = 90;
            NewLaser24.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser24.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser25 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.45f, -1.84f, 0f), Quaternion.identity) as GameObject;
            NewLaser25.GetComponent<Laser>().firstDegrees = 90;
            NewLaser25.GetComponent<Laser>().laserScaleX = 0.72f;
            NewLaser25.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser26 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.45f, 1.02f, 0f), Quaternion.identity) as GameObject;
            NewLaser26.GetComponent<Laser>().firstDegrees = 90;
            NewLaser26.GetComponent<Laser>().laserScaleX = 0.65f;
            NewLaser26.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser27 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0.65f, 1.7f, 0f), Quaternion.identity) as GameObject;
            NewLaser27.GetComponent<Laser>().firstDegrees = 90;
            NewLaser27.GetComponent<Laser>().laserScaleX = 0.55f;
            NewLaser27.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser28 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.45f, 0f, 0f), Quaternion.identity) as GameObject;
            NewLaser28.GetComponent<Laser>().firstDegrees = 90;
            NewLaser28.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser28.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser29 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.65f, 0.75f, 0f), Quaternion.identity) as GameObject;
            NewLaser29.GetComponent<Laser>().firstDegrees = 90;
            NewLaser29.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser29.transform.FindChild("Flare").gameObject.SetActive(false);

            // Laser 30 sits exactly at the origin, (0, 0), with scale 0.36.
            GameObject NewLaser30 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            NewLaser30.GetComponent<Laser>().firstDegrees = 90;
            NewLaser30.GetComponent<Laser>().laserScaleX = 0.36f;
            NewLaser30.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser31 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1.45f, 2.2f, 0f), Quaternion.identity) as GameObject;
            NewLaser31.GetComponent<Laser>().firstDegrees = 90;
            NewLaser31.GetComponent<Laser>().laserScaleX = 0.55f;
            NewLaser31.transform.FindChild("Flare").gameObject.SetActive(false);

            // Laser 32 at (-0.65, 3.05) has the smallest scale in the level, 0.25.
            GameObject NewLaser32 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-0.65f, 3.05f, 0f), Quaternion.identity) as GameObject;
            NewLaser32.GetComponent<Laser>().firstDegrees = 90;
            NewLaser32.GetComponent<Laser>().laserScaleX = 0.25f;
            NewLaser32.transform.FindChild("Flare").gameObject.SetActive(false);

            GameObject NewLaser33 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1.45f, 2.75f, 0f), Quaternion.identity) as GameObject;
            NewLaser33.GetComponent<Laser>().firstDegrees = 90;
            NewLaser33.GetComponent<Laser>().laserScaleX = 0.55f;
            NewLaser33.transform.FindChild("Flare").gameObject.SetActive(false);
            
            // create enemy //
            GameObject NewEnemy1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector2(0f, -1.1f), Quaternion.identity) as GameObject;
            // Each enemy goes into lstEnemies as soon as it is spawned, and Update's win test
            // compares the kill count with this list's Count. An enemy spawned without being added
            // would not be needed to win, and one added twice would raise the target. The Vector2
            // position converts to a Vector3 with z = 0.
            MapManager.Instance.lstEnemies.Add(NewEnemy1);

            GameObject NewEnemy2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector2(-1.05f, -1.8f), Quaternion.identity) as GameObject;
            MapManager.Instance.lstEnemies.Add(NewEnemy2);

            GameObject NewEnemy3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector2(1.85f, 0.7f), Quaternion.identity) as GameObject;
            MapManager.Instance.lstEnemies.Add(NewEnemy3);

            GameObject NewEnemy4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector2(0f, 1.65f), Quaternion.identity) as GameObject;
            MapManager.Instance.lstEnemies.Add(NewEnemy4);

            GameObject NewEnemy5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector2(1.85f, 2.8f), Quaternion.identity) as GameObject;
            // After this line five enemies are registered, so the level ends when kill reaches 5.
            MapManager.Instance.lstEnemies.Add(NewEnemy5);
            // end : create enemy //
           

        }
        

	
	}
	
	/// <summary>
	/// Runs every frame while open_map is 18, whether or not Start built the map.
	/// </summary>
	void Update () {
        // Once the game is marked as won, this return stops the check, so WinGame is not called
        // again on later frames.
        if (MapController.Instance.win) return;
        if (MapController.Instance.open_map == 18)
        {
            // This is an equality test, so the win fires on the frame that kill reaches the number
            // of registered enemies, for example 5 here.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                // open_map is moved to 19 before WinGame is called. That change alone also stops
                // this block from running again, because the open_map == 18 guard no longer holds.
                MapController.Instance.open_map = 19;
                MapManager.Instance.WinGame();
            }
        }
	}


}
