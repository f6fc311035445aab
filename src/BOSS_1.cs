/*
 * Runs a boss that, once ON, turns its gun toward the object tagged "Player" and fires on a
 * repeating countdown. Damage lowers HP and swaps sprites and UI_BOSS state at set HP values.
 */
using UnityEngine;


public class BOSS_1 : MonoBehaviour
{
    public Transform Gun;
    public Transform P;
    public Transform PrefPul;

    public bool ON;
    public int HP;

    Transform Pers;
    /// <summary>
    /// With these defaults, the warning animation appears 500 steps after ON and the shot comes 200
    /// steps later. Since each shot resets tt to 500, later shots come every 700 steps.
    /// </summary>
    int tt=500;
    /// <summary>
    /// ttD starts below zero and only reaches zero after tt sets it to 200.
    /// </summary>
    int ttD=-1;

    public SpriteRenderer SpRen;
    public Sprite S3;
    public Sprite S2;
    public Sprite S1;

    public GameObject UI_END;
    public GameObject Anim;

    // Use this for initialization
    void Start ()
    {
        Pers = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void FixedUpdate ()
    {
        if(ON==true)
        {
            Vector3 diff = Pers.gameObject.transform.position;
            diff.z = 0.4971769f;
            diff.x = Pers.gameObject.transform.position.x - transform.position.x;
            diff.y = Pers.gameObject.transform.position.y - transform.position.y;
            float rot_z = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;

            // Using Time.deltaTime as the factor turns the gun only part of the way each step, so
            // it lags behind the player.
            Gun.rotation = Quaternion.Lerp(Gun.rotation, Quaternion.Euler(new Vector3(0f, 0f, rot_z + 90f)), Time.deltaTime);

            tt--;
            ttD--;
            if (tt == 0)
            {
                Anim.SetActive(true);
                ttD = 200;
            }

            if (ttD == 0)
            {
                Instantiate(PrefPul, P.position, Gun.rotation);

                Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun_boss");
                Anim.SetActive(false);
                tt = 500;
            }

        }
        
    }

    public void Damage(int dmg)
    {
        HP -= dmg;

        // HP is matched exactly, so these changes happen only when a hit leaves HP at exactly 150,
        // 100 or 50.
        if(HP==150)
        {
            FindObjectOfType<UI_BOSS>().SetD(4);
            SpRen.sprite = S3;
        }
        if (HP == 100)
        {
            FindObjectOfType<UI_BOSS>().SetD(3);
            SpRen.sprite = S2;
        }
        if (HP == 50)
        {
            FindObjectOfType<UI_BOSS>().SetD(2);
            SpRen.sprite = S1;
        }
        if (HP <= 0)
        {
            UI_END.SetActive(true);
            FindObjectOfType<UI_BOSS>().SetD(1);
        }

        FindObjectOfType<UI_BOSS>().PlayAnim();
    }
}
