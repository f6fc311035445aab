/*
 * Sensor on a creature that sets its state on contact. A jump sensor starts the jump and a Big
 * sensor wakes the creature and its pack. Any other sensor kills the player and puts the creature
 * and pack into kill mode. A Dead sensor touching PersDead stops the charge and plays the kill
 * animation.
 */
using UnityEngine;

public class NPC_ZERG_TRIGGER : MonoBehaviour
{
    public NPC_ZERG NPC;
    public bool Big;
    public bool jump;
    public bool Dead;

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if(Col.tag == "PersDead" && Dead == true)
        {
            NPC.KILL_STOP = true;
            NPC.Anim.Play("ZERG_KILL");
        }
        if (Col.tag == "Player")
        {
            if (jump == true)
            {
                NPC.JUMP = true;
            }
            if (Big == true)
            {
                NPC.ZERG = true;
                for (int i = 0; i < NPC.ZERGS.Count; i++)
                {
                    NPC.ZERGS[i].ZERG = true;
                }
            }
            if (Big == false & jump == false)
            {
                // After this the player's transform goes null, which makes NPC_ZERG switch to the
                // PersDead target.
                Col.GetComponent<Персонаж>().Dead();
                NPC.Anim.Play("ZERG_GO");
                NPC.KILL = true;
                for (int i = 0; i < NPC.ZERGS.Count; i++)
                {
                    NPC.ZERGS[i].KILL = true;
                }
            }
        }
    }
}
