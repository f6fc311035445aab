/*
 * Enemy soldier that patrols toward waypoint S[St] until the player is inside its trigger while
 * both are in the same room. It then enters gun mode: it shows its weapon, moves to S_Gun and
 * turns to face the player. In gun mode GunShoot tells NPC_GUN when the line to the player is
 * clear. PersRoom sets the room flag from outside, and Dead swaps the NPC for a gun pickup and a
 * corpse.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPC : MonoBehaviour
{
    public Transform RayPos;
    public Rigidbody2D Ridg2D;
    public Transform Pers;
    public Animator Anim;

    public GameObject Guns;

    public GameObject DEAD_PREF;
    public GameObject GUN_PREF;

    public bool Gun;
    public bool GunShoot;
    bool RoomPers;

    public float HP;
    public float Speed;

    public int StMax;
    public int St;

    public List<Transform> S;
    public Transform S_Gun;

    private void Start()
    {
        Pers = GameObject.FindGameObjectWithTag("Player").transform;
        // StMax is the last valid index into S; with an empty list it is -1.
        StMax = S.Count - 1;
    }
    /// <summary>
    /// SPAWN passes true for freshly spawned NPCs. Passing false also ends gun mode, so the NPC
    /// goes back to patrolling.
    /// </summary>
    public void PersRoom(bool r)
    {
        RoomPers = r;
        if(r == false)
        {
            Gun = false;
        }
    }

    /// <summary>
    /// Drops a gun pushed forward that keeps the ammo left in this NPC's NPC_GUN, and a corpse
    /// pushed backward, then destroys itself.
    /// </summary>
    public void Dead()
    {
        var GunDrop = Instantiate(GUN_PREF, transform.position, transform.rotation);
        GunDrop.GetComponent<Rigidbody2D>().AddForce(transform.up * 800);
        GunDrop.GetComponent<Оружее>().Puls = Guns.GetComponent<NPC_GUN>().Puls;
        var Corpse = Instantiate(DEAD_PREF, transform.position, transform.rotation);
        Corpse.GetComponent<Rigidbody2D>().AddForce(transform.up * -1500);
        Destroy(gameObject);
    }

    /// <summary>
    /// Gun mode starts only while the player overlaps this trigger, the room flag is set and the
    /// pause menu is closed. Leaving the trigger does not clear it; only PersRoom(false) does.
    /// </summary>
    private void OnTriggerStay2D(Collider2D Col)
    {
        if(Col.tag == "Player" && RoomPers == true && FindObjectOfType<Pause>().Open == false)
        {
            Gun = true;
        }
    }

    private void FixedUpdate()
    {
        // Destroy takes effect at the end of the frame, so the rest of this step still runs after
        // Dead.
        if(HP <= 0)
        {
            Dead();
        }

        // The PlayerPrefs Pause flag must also be 0, so while paused the NPC stops aiming and
        // moving.
        if (Gun == true & RoomPers == true && PlayerPrefs.GetInt("Pause") == 0)
        {
            RaycastHit2D RH;
            Vector3 P = Pers.position;
            // The linecast only sees layer G. GunShoot is true only when the first G collider on
            // the line is the one named +Персонаж, meaning nothing else on that layer is in the
            // way.
            RH = Physics2D.Linecast(new Vector2(RayPos.position.x, RayPos.position.y), new Vector2(P.x, P.y), 1 << LayerMask.NameToLayer("G"));
            Debug.DrawLine(new Vector2(RayPos.position.x, RayPos.position.y), new Vector2(P.x, P.y), Color.green);
            if (RH.collider != null) Debug.Log(RH.collider.name);
            Guns.SetActive(true);
            if(RH.collider != null && RH.collider.name == "+Персонаж")
            {
                GunShoot = true; 
            }
            else
            {
                GunShoot = false;
            }
            Anim.Play("NPC_Стойка");
            // Slides toward S_Gun at 2 units per second while easing its rotation toward the
            // player.
            transform.position = Vector3.MoveTowards(transform.position, S_Gun.position, Time.deltaTime * 2);
            Vector3 LookDir = Pers.transform.position;
            LookDir.z = 0.4971769f;
            LookDir.x = LookDir.x - transform.position.x;
            LookDir.y = LookDir.y - transform.position.y;
            // Atan2 gives the direction's angle from the x axis, and subtracting 90 points the
            // sprite's up axis at the target. For example, a target straight above gives 90 and a
            // rotation of 0.
            float eulerZ = Mathf.Atan2(LookDir.y, LookDir.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, eulerZ - 90)), Time.deltaTime * 13);
        }

        if (Gun == false)
        {
            // Patrol: velocity follows the current up axis at Speed while the body turns toward
            // S[St], so the NPC curves toward the waypoint. With no waypoints it just stands.
            if (S.Count != 0)
            {
                if (PlayerPrefs.GetInt("Pause") == 0)
                {
                    Guns.SetActive(false);
                    Anim.Play("NPC_Ходьба");
                    Ridg2D.velocity = new Vector2(transform.up.x, transform.up.y) * Speed;
                    Vector3 LookDir = S[St].transform.position;
                    LookDir.z = 0.4971769f;
                    LookDir.x = LookDir.x - transform.position.x;
                    LookDir.y = LookDir.y - transform.position.y;
                    float eulerZ = Mathf.Atan2(LookDir.y, LookDir.x) * Mathf.Rad2Deg;
                    transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, eulerZ - 90)), Time.deltaTime * 6);
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Pause") == 0)
                {
                    Anim.Play("NPC_Стойка");
                }
            }
        }
    }
}
