/*
 * Builds and animates level 19. It has three horizontal rows, each made of one leader laser set to
 * Action.MoveHorizontal, two follower lasers and two enemies. Start calls CreateMapByCode when
 * open_map is 19, which spawns the red, green and yellow rows at y = 0.5, 2.5 and -1.5 and
 * registers the six enemies with MapManager. During the Play state, Update copies each leader's
 * position to its followers with x offsets of ±1, and to any of its enemies still alive with
 * offsets of ±0.5. Update also ends the level when kills equal the registered enemy count, setting
 * open_map to 20 first.
 */
using UnityEngine;

public class CreateMap19 : MonoBehaviour
{

    /// <summary>
    /// laser11, laser21 and laser31 are the only lasers given MoveHorizontal; the other six are
    /// repositioned from them every frame in Update.
    /// </summary>
    private GameObject laser11, laser12, laser13;
    private GameObject laser21, laser22, laser23;
    private GameObject laser31, laser32, laser33;
    /// <summary>
    /// enemy11 and enemy12 follow laser11, enemy21 and enemy22 follow laser21, and enemy31 and
    /// enemy32 follow laser31.
    /// </summary>
    private GameObject enemy11, enemy12;
    private GameObject enemy21, enemy22;
    private GameObject enemy31, enemy32;
	
    /// <summary>
    /// A single scale, 0.6, is applied to all nine lasers.
    /// </summary>
    private float scale = 0.6f;
    /// <summary>
    /// The base speed is multiplied per leader: 0.5 × 1.5 = 0.75 for red, 0.5 × -2.0 = -1.0 for
    /// green and 0.5 × -1.0 = -0.5 for yellow, so the red leader's sign differs from the other two.
    /// </summary>
    private float speed = 0.5f;

    /// <summary>
    /// All three leaders receive this same pair of limit points, x = -1 and x = 1 with y = 0.
    /// </summary>
    private Vector2 limit1 = new Vector2(-1, 0);
    private Vector2 limit2 = new Vector2(1, 0);
	
	void Start () {
        if (MapController.Instance.open_map == 19)
        {
            CreateMapByCode();
        }
	}

	void Update () {
        if (MapController.Instance.win) return;
        if (MapController.Instance.open_map == 19)
        {
            // Followers and enemies are repositioned only in the Play state; in any other state
            // they keep their last position.
            if (MapManager.Instance._StateInGame == StateInGame.Play)
            {
                // moving all lasers and enemies //
                laser12.gameObject.transform.position = laser11.gameObject.transform.position + new Vector3(1f, 0, 0);
                // The ±1 offsets match the spawn positions in CreateMapByCode, for example laser11
                // at (0, 0.5) and laser13 at (-1, 0.5), so nothing jumps on the first frame.
                laser13.gameObject.transform.position = laser11.gameObject.transform.position + new Vector3(-1f, 0, 0);

                laser22.gameObject.transform.position = laser21.gameObject.transform.position + new Vector3(1f, 0, 0);
                laser23.gameObject.transform.position = laser21.gameObject.transform.position + new Vector3(-1f, 0, 0);

                laser32.gameObject.transform.position = laser31.gameObject.transform.position + new Vector3(1f, 0, 0);
                laser33.gameObject.transform.position = laser31.gameObject.transform.position + new Vector3(-1f, 0, 0);

                // A destroyed Unity object compares equal to null, so an enemy that has been
                // removed is skipped here; the lasers have no such check and must exist while this
                // map runs.
                if (enemy11 != null)
                {
                    enemy11.gameObject.transform.position = laser11.gameObject.transform.position + new Vector3(0.5f, 0, 0);
                }

                if (enemy12 != null)
                {
                    enemy12.gameObject.transform.position = laser11.gameObject.transform.position + new Vector3(-0.5f, 0, 0);
                }

                if (enemy21 != null)
                {
                    enemy21.gameObject.transform.position = laser21.gameObject.transform.position + new Vector3(0.5f, 0, 0);
                }

                if (enemy22 != null)
                {
                    enemy22.gameObject.transform.position = laser21.gameObject.transform.position + new Vector3(-0.5f, 0, 0);
                }

                if (enemy31 != null)
                {
                    enemy31.gameObject.transform.position = laser31.gameObject.transform.position + new Vector3(0.5f, 0, 0);
                }

                if (enemy32 != null)
                {
                    enemy32.gameObject.transform.position = laser31.gameObject.transform.position + new Vector3(-0.5f, 0, 0);
                }

                // end : moving all lasers and enemies // 
            }


            // The win check sits outside the Play guard, so it runs in every state; with six
            // enemies registered, the level ends when kill reaches 6.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 20;
                MapManager.Instance.WinGame();
            }
           
        }
	}

    /// <summary>
    /// Must run before Update's movement code, which reads all nine laser fields without null
    /// checks.
    /// </summary>
    void CreateMapByCode()
    {
        MapManager.Instance.CreateMap();
        // This level's time limit is 40.
        MapManager.Instance.time_in_map = 40;

        // create center : //
        GameObject NewChar = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -3.15f, 0), Quaternion.identity) as GameObject;
        // The center shares the character's spawn point, (0, -3.15).
        GameObject NewCenter = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -3.15f, 0), Quaternion.identity) as GameObject;
        // end: create center // 
       
        // create Laser //
        laser11 = Instantiate(Resources.Load("Prefab/Laser/LaserRed"), new Vector3(0, 0.5f, 0), Quaternion.identity) as GameObject;
        laser11.GetComponent<Laser>().firstDegrees = 90;
        // Within each row only the leader gets _action, speedMove, the limit points and
        // directionOfLaser; the two followers get only an angle and a scale.
        laser11.GetComponent<Laser>()._action = Action.MoveHorizontal;
        laser11.GetComponent<Laser>().speedMove = speed * 1.5f;
        laser11.GetComponent<Laser>().laserScaleX = scale;
        laser11.GetComponent<Laser>().limitPointX1 = limit1;
        laser11.GetComponent<Laser>().limitPointX2 = limit2;
        laser11.GetComponent<Laser>().directionOfLaser = Vector3.up;

        laser12 = Instantiate(Resources.Load("Prefab/Laser/LaserRed"), new Vector3(1, 0.5f, 0), Quaternion.identity) as GameObject;
        laser12.GetComponent<Laser>().firstDegrees = 90;
        laser12.GetComponent<Laser>().laserScaleX = scale;

        laser13 = Instantiate(Resources.Load("Prefab/Laser/LaserRed"), new Vector3(-1, 0.5f, 0), Quaternion.identity) as GameObject;
        laser13.GetComponent<Laser>().firstDegrees = 90;
        laser13.GetComponent<Laser>().laserScaleX = scale;


        // The green leader uses the same settings as the red one except its speed, -1.0.
        laser21 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(0, 2.5f, 0), Quaternion.identity) as GameObject;
        laser21.GetComponent<Laser>().firstDegrees = 90;
        laser21.GetComponent<Laser>()._action = Action.MoveHorizontal;
        laser21.GetComponent<Laser>().speedMove = speed * -2.0f;
        laser21.GetComponent<Laser>().laserScaleX = scale;
        laser21.GetComponent<Laser>().limitPointX1 = limit1;
        laser21.GetComponent<Laser>().limitPointX2 = limit2;
        laser21.GetComponent<Laser>().directionOfLaser = Vector3.up;

        laser22 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(1, 2.5f, 0), Quaternion.identity) as GameObject;
        laser22.GetComponent<Laser>().firstDegrees = 90;
        laser22.GetComponent<Laser>().laserScaleX = scale;

        laser23 = Instantiate(Resources.Load("Prefab/Laser/LaserGreen"), new Vector3(-1, 2.5f, 0), Quaternion.identity) as GameObject;
        laser23.GetComponent<Laser>().firstDegrees = 90;
        laser23.GetComponent<Laser>().laserScaleX = scale;

        // The yellow leader moves at -0.5 and sits below the other two rows, at y = -1.5.
        laser31 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(0, -1.5f, 0), Quaternion.identity) as GameObject;
        laser31.GetComponent<Laser>().firstDegrees = 90;
        laser31.GetComponent<Laser>()._action = Action.MoveHorizontal;
        laser31.GetComponent<Laser>().speedMove = speed *-1.0f;
        laser31.GetComponent<Laser>().laserScaleX = scale;
        laser31.GetComponent<Laser>().limitPointX1 = limit1;
        laser31.GetComponent<Laser>().limitPointX2 = limit2;
        laser31.GetComponent<Laser>().directionOfLaser = Vector3.up;

        laser32 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(1, -1.5f, 0), Quaternion.identity) as GameObject;
        laser32.GetComponent<Laser>().firstDegrees = 90;
        laser32.GetComponent<Laser>().laserScaleX = scale;

        laser33 = Instantiate(Resources.Load("Prefab/Laser/LaserYellow"), new Vector3(-1, -1.5f, 0), Quaternion.identity) as GameObject;
        laser33.GetComponent<Laser>().firstDegrees = 90;
        laser33.GetComponent<Laser>().laserScaleX = scale;
        // end : create Laser //
        
        // create enemy //
        enemy11 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), new Vector3(0.5f, 0.5f, 0), Quaternion.identity) as GameObject;
        // Each enemy spawns at its leader's position plus ±0.5 on x, the same offset Update
        // applies, and is added to lstEnemies so it counts toward the six kills the win check
        // waits for.
        MapManager.Instance.lstEnemies.Add(enemy11);
        enemy12 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), new Vector3(- 0.5f, 0.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy12);

        enemy21 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0.5f, 2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy21);
        enemy22 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-0.5f, 2.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy22);

        enemy31 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(0.5f, -1.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy31);
        enemy32 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Simple"), new Vector3(-0.5f, -1.5f, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy32);
        // end : create enemy //
    }
}
