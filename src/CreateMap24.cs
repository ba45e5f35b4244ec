/*
 * Builds and runs level 24 when MapController.open_map is 24, with five yellow enemies that act as
 * a queue: the first sinks straight down after one second of play, and each time the front one is
 * destroyed the next is moved to pos and flies off on a random downward slant that bounces at x =
 * ±2.3. Movement time only builds up while the game is in play and neither the bonus-gold panel
 * nor the shop is open, and Update ends the level once every listed enemy is killed.
 */
using UnityEngine;

public class CreateMap24 : MonoBehaviour {

    GameObject enemy1, enemy2, enemy3, enemy4, enemy5;
    Vector3 pos = new Vector3(0, 2, 0);
    float timePen;
    float speed = 5;
    Vector2 direction;
    /// <summary>
    /// Next queue slot to advance. It starts at 1 and goes up by one each time the front enemy is
    /// found destroyed. It also sets the delay before the replacement moves: (i - 1) * 5 seconds.
    /// </summary>
    int i = 1;
    /// <summary>
    /// Latch that makes the horizontal direction flip once per trip past x = ±2.3 rather than on
    /// every frame spent outside.
    /// </summary>
    bool isTurnback;

    // Use this for initialization
    void Start () {
        if (MapController.Instance.open_map == 24)
        {
            CreateMapByCode();
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (MapController.Instance.win)
        {
            return;
        }
        if (MapController.Instance.open_map == 24)
        {
            // open_map is set to 25 before WinGame, so this branch is false on later frames and
            // the win fires once.
            if (MapManager.Instance.kill == MapManager.Instance.lstEnemies.Count)
            {
                MapController.Instance.open_map = 25;
                MapManager.Instance.WinGame();
            }
            Penalty();
        }
    }
    void Penalty() {
        if (MapManager.Instance._StateInGame == StateInGame.Play && UI_Manager.Instance.uiBonusGold == false && UI_Manager.Instance.shopping == false)
        {
            // timePen only grows during play with no panel open, so pauses also delay every timed
            // step below.
            timePen += Time.deltaTime;
            if (timePen > 1)
            {
                if (enemy1 != null)
                {
                    enemy1.transform.Translate(Vector3.down * speed * Time.deltaTime);
                }
            }
            // The four calls run in queue order each frame. Only the call whose x equals i can
            // hand the spawn point to its second enemy.
            Penalty(enemy1, enemy2, 1);
            Penalty(enemy2, enemy3, 2);
            Penalty(enemy3, enemy4, 3);
            Penalty(enemy4, enemy5, 4);
        }
    }
    void Direction() {
        // Random.Range with ints excludes the upper bound, so a is -3 to 3. With a = 3, the vector
        // (3, -3.5) has length about 4.61 and normalizes to about (0.65, -0.76), which always
        // heads downward.
        int a = Random.Range(-3, 4);
        direction = new Vector2(a, -3.5f);
        direction.Normalize();
    }
    void NewDirection(GameObject enemy)
    { 
        if(enemy.transform.position.x < -2.3f || enemy.transform.position.x > 2.3f)
        {
            if(isTurnback == false)
            {
                isTurnback = true;
                direction.x = -direction.x;
                direction.Normalize();
            }
        }
        if(enemy.transform.position.x > -2.3f)
        {
            if(enemy.transform.position.x < 2.3f)
            {
                isTurnback = false;
            }
        }
    }
    /// <summary>
    /// e1 is the enemy ahead of e2, and x is the slot number i must equal. Unity reports a
    /// destroyed object as null, so the handover runs once per slot. After the first kill i = 2, so
    /// e2 moves once timePen passes 5 s; if that time has already passed, it moves at once.
    /// </summary>
    void Penalty(GameObject e1, GameObject e2, int x) {
        if (e1 == null && i == x)
        {
            if (e2 != null)
            {
                // pos is also enemy1's spawn point, so every replacement starts from where the
                // first enemy began.
                e2.transform.position = pos;
            }
            Direction();
            i = i + 1;
        }
        if(timePen > (i-1) * 5)
        {
            if(e2 != null && e1 == null)
            {
                NewDirection(e2);
                e2.transform.Translate(direction * speed * Time.deltaTime);
            }
        }
    }
    void CreateMapByCode() {
        MapManager.Instance.CreateMap();
        MapManager.Instance.time_in_map = 30;
        GameObject player = Instantiate(Resources.Load("Prefab/Character/Char"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;
        GameObject center = Instantiate(Resources.Load("Prefab/Character/Center"), new Vector3(0, -3, 0), Quaternion.identity) as GameObject;

        enemy1 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), pos, Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy1);

        enemy2 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), pos + new Vector3(-1.5f, 1, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy2);

        enemy3 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), pos + new Vector3(-0.5f, 1, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy3);

        enemy4 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), pos + new Vector3(0.5f, 1, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy4);

        enemy5 = Instantiate(Resources.Load("Prefab/Enemies/Enemy_Yellow"), pos + new Vector3(1.5f, 1, 0), Quaternion.identity) as GameObject;
        MapManager.Instance.lstEnemies.Add(enemy5);
    }
}
