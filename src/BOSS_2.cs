/*
 * Runs a boss that, while not firing, moves toward and turns to face the "Player" object.
 * FireStart begins a flame attack whose countdown spawns a FIRE_OST object. Damage lowers HP,
 * updates UI_BOSS at set values and knocks the boss back.
 */
using UnityEngine;

public class BOSS_2 : MonoBehaviour
{
    Rigidbody2D Ridg2D;
    Animator Anim;
    Transform Pers;
    public Transform FirePos;

    public GameObject FirePref;
    public GameObject DeadEffect;
    public GameObject UI_END;
    public GameObject FireGameObject;

    public float HP;

    public bool Fire;

    /// <summary>
    /// Firett goes down by one every physics step and starts at -1. FireStart only accepts a new
    /// attack once Firett has fallen below -350.
    /// </summary>
    float Firett=-1;

	// Use this for initialization
	void Start ()
    {
        Anim = GetComponent<Animator>();
        Pers = GameObject.FindGameObjectWithTag("Player").transform;
        Ridg2D = GetComponent<Rigidbody2D>();

        Anim.Play("BOSS_2_GO");

    }
	
	void FixedUpdate ()
    {
        if(Fire==false)
        {
            transform.position = Vector3.MoveTowards(transform.position, Pers.position, 0.05f);
            Anim.Play("BOSS_2_GO");

            Vector3 diff = Pers.gameObject.transform.position;
            diff.z = 0.4971769f;
            diff.x = Pers.gameObject.transform.position.x - transform.position.x;
            diff.y = Pers.gameObject.transform.position.y - transform.position.y;
            float rot_z = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(new Vector3(0f, 0f, rot_z - 90f)), Time.deltaTime * 13);
        }


        // This runs 100 steps after FireStart sets Firett to 100. It passes DeadEffect to the
        // spawned object and ends the attack, and a new attack can start about 351 steps later.
        if (Firett == 0)
        {
            GameObject FireOst = Instantiate(FirePref, FirePos.position, FirePos.rotation);
            FireOst.GetComponent<FIRE_OST>().DeadEffect = DeadEffect;
            FireGameObject.SetActive(false);
            Fire = false;
        }

        Firett--;
    }

    public void FireStart()
    {
        if(Firett < -350)
        {
            FireGameObject.SetActive(true);
            FireGameObject.GetComponent<FIRE_DEAD>().ST();
            Anim.Play("BOSS_2_FIRE");
            Fire = true;
            Firett = 100;
        }
    }
    
    public void Damage(int dmg)
    {
        HP -= dmg;

        if (HP == 300)
        {
            FindObjectOfType<UI_BOSS>().SetD(4);

        }
        if (HP == 200)
        {
            FindObjectOfType<UI_BOSS>().SetD(3);
        }
        if (HP == 100)
        {
            FindObjectOfType<UI_BOSS>().SetD(2);
        }
        if (HP <= 0)
        {
            FindObjectOfType<UI_BOSS>().SetD(1);
            UI_END.SetActive(true);
        }

        // Because movement rotates the boss so its up axis points at the player, this pushes it
        // away from the player at speed 20.
        Ridg2D.velocity = new Vector2(-transform.up.x, -transform.up.y) * 20;

        FindObjectOfType<UI_BOSS>().PlayAnim();
    }
}
