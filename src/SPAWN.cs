/*
 * While Boss.ON is set, spawns an NPC every 300 to 999 physics steps after a first delay of 500 to
 * 3999. Each one is marked as in the player's room so it can enter gun mode at once.
 */
using UnityEngine;

public class SPAWN : MonoBehaviour
{
    public BOSS_1 Boss;
    public GameObject PrefSpawn;
    int tt = 100;
    private void Start()
    {
        tt = Random.RandomRange(500, 4000);
    }

    void FixedUpdate()
    {
        if(Boss.ON == true)
        {
            tt -= 1;
            if (tt == 0)
            {
                var Spawned = Instantiate(PrefSpawn, transform.position, transform.rotation);
                Spawned.GetComponent<NPC>().PersRoom(true);
                tt = Random.RandomRange(300, 1000);
            }
        }
    }
}
