/*
 * While the player stays inside, a trigger with Fire set asks BOSS to start its flame attack, and
 * any other trigger calls Персонаж.Dead().
 */
using UnityEngine;

public class BOSS_2_FIRE_TRIGGER : MonoBehaviour
{
    public BOSS_2 BOSS;

    public bool Fire;

    private void OnTriggerStay2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            if (Fire == true)
            {
                BOSS.FireStart();
            }
            else
            {
                FindObjectOfType<Персонаж>().Dead();
            }
        }
    }
}
