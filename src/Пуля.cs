/*
 * A bullet, pushed along its up axis once at start. On entering a tagged trigger it applies the
 * hit by tag (wall ST, box DT, NPC, player or boss) and spawns the optional impact effect. A hit
 * sets tt to 50 and hides the bullet, so it is destroyed about 50 physics steps later; the
 * starting -10 matches neither FixedUpdate branch.
 */
using UnityEngine;

public class Пуля : MonoBehaviour
{
    public GameObject XP;
    public GameObject DelEffect;
    public Rigidbody2D Ridg2D;
    public float speed;
    public int DMG;
    private int tt = -10;
    void Start()
    {
        Ridg2D.AddForce((transform.up)  * speed);
    }
    void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "ST")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            if (DelEffect != null)
            {
                Instantiate(DelEffect, transform.position, transform.rotation);
            }
        }
        if (Col.tag == "DT")
        {
            // A box whose HP is exactly 0 lets the bullet fly on, yet DAMAGE still runs and the
            // effect still spawns; any other HP value stops it.
            if (Col.GetComponent<Коробка>().HP != 0)
            {
                tt = 50;
                GetComponent<BoxCollider2D>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = false;
            }
            Col.GetComponent<Коробка>().DAMAGE(DMG);
            if (DelEffect != null)
            {
                Instantiate(DelEffect, transform.position, transform.rotation);
            }
        }
        if (Col.tag == "NPC")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            // NPC damage is subtracted straight from the HP field.
            Col.GetComponent<NPC>().HP = Col.GetComponent<NPC>().HP - DMG;
            if (DelEffect != null)
            {
                Instantiate(DelEffect, transform.position, transform.rotation);
            }
        }
        if (Col.tag == "Player")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            // Hitting the player kills it at once through Персонаж.Dead, whatever DMG is.
            Col.GetComponent<Персонаж>().Dead();
            if (DelEffect != null)
            {
                Instantiate(DelEffect, transform.position, transform.rotation);
            }
        }
        if (Col.tag == "Boss")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            // The boss always takes 1 damage rather than DMG, and each hit also spawns an XP
            // object.
            Col.GetComponent<BOSS_1>().Damage(1);
            if (DelEffect != null)
            {
                Instantiate(DelEffect, transform.position, transform.rotation);
            }
            Instantiate(XP, transform.position, transform.rotation);
        }
    }
    void FixedUpdate()
    {
        if (tt > 0)
        {
            tt--;
        }
        if (tt == 0)
        {
            Destroy(gameObject);
        }
    }
}
