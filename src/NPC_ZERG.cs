/*
 * Melee creature that does nothing until ZERG is set, either by being shot or by a Big sensor.
 * Then it chases Pers, and its NPC_ZERG_TRIGGER sensors switch it into jump or kill states. After
 * killing the player it retargets the PersDead object and charges it with its pack.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPC_ZERG : MonoBehaviour
{
    /// <summary>
    /// Pack members that are woken with this one when it is hit; the kill flag and the new target
    /// are passed to them too.
    /// </summary>
    public List<NPC_ZERG> ZERGS;

    public Rigidbody2D Ridg2D;
    public GameObject DEAD_PREF;
    public Animator Anim;
    public Transform Pers;
    public float HP;
    public bool ZERG;
    public bool JUMP;
    public bool JUMP_ON;
    public bool KILL;
    public bool KILL_STOP;
    void Start()
    {
        Anim.Play("ZERG");
        Pers = GameObject.FindGameObjectWithTag("Player").transform;
    }
    /// <summary>
    /// Subtracts damage and, at 0 HP or below, leaves a corpse pushed backward and destroys itself.
    /// Destroy is deferred, so the knockback at speed 40 and the pack wake-up still run on the
    /// killing hit.
    /// </summary>
    public void Pul(int dmg)
    {
        HP -= dmg;
        if (HP <= 0)
        {
            var Corpse = Instantiate(DEAD_PREF, transform.position, transform.rotation);
            Corpse.GetComponent<Rigidbody2D>().AddForce(transform.up * -1500);
            Destroy(gameObject);
        }
        Anim.Play("ZERG_PUL");
        Ridg2D.velocity = new Vector2(-transform.up.x, -transform.up.y) * 40;
        for (int i = 0; i < ZERGS.Count; i++)
        {
            ZERGS[i].ZERG = true;
        }
        ZERG = true;
    }

    private void FixedUpdate()
    {
        if (ZERG == true && PlayerPrefs.GetInt("Pause") == 0)
        {
            // Walking needs all three flags clear. With JUMP set it only plays ZERG_ZERG until
            // JUMP_ON launches it along up at speed 30 and clears JUMP. This class never sets
            // JUMP_ON.
            if (JUMP == false && JUMP_ON == false && KILL == false)
            {
                // Moves at most 0.1 units per physics step toward the target.
                transform.position = Vector3.MoveTowards(transform.position, Pers.position, 0.1f);
                Anim.Play("ZERG_GO");
            }
            if (JUMP == true && JUMP_ON == false && KILL == false)
            {
                Anim.Play("ZERG_ZERG");
            }
            if (JUMP_ON == true && KILL == false)
            {
                Ridg2D.velocity = new Vector2(transform.up.x, transform.up.y) * 30;
                JUMP = false;
            }
            if(KILL == true)
            {
                // When the player object is destroyed Pers reads as null, so the creature takes
                // the object tagged PersDead as its target and shares it with the pack.
                if(Pers == null)
                {
                    Pers = GameObject.FindGameObjectWithTag("PersDead").transform;
                    for (int i = 0; i < ZERGS.Count; i++)
                    {
                        ZERGS[i].Pers = Pers;
                    }
                }
                else
                {
                    // Keeps charging along up at speed 20 until a Dead sensor sets KILL_STOP on
                    // reaching the corpse.
                    if (KILL_STOP == false)
                    {
                        Ridg2D.velocity = new Vector2(transform.up.x, transform.up.y) * 20;
                    }
                }
            }
            // Turning is skipped while JUMP_ON is set, so a leap keeps its direction.
            if (JUMP_ON == false)
            {
                Vector3 LookDir = Pers.transform.position;
                LookDir.z = 0.4971769f;
                LookDir.x = LookDir.x - transform.position.x;
                LookDir.y = LookDir.y - transform.position.y;
                float eulerZ = Mathf.Atan2(LookDir.y, LookDir.x) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, eulerZ - 90)), Time.deltaTime * 13);
            }
        }
    }
}
