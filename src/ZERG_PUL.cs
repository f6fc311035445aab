/*
 * Bullet pushed along its up axis once at start. On hitting a wall (ST), a box (DT) with HP left,
 * a creature (NPC) or a boss, it hides itself and is destroyed 50 physics steps later. Creatures
 * and boxes take DMG; the boss takes 1 and drops an XP object.
 */
using UnityEngine;

public class ZERG_PUL : MonoBehaviour
{
    public GameObject XP;
    public Rigidbody2D Ridg2D;
    public float speed;
    public int DMG;
    /// <summary>
    /// At -10 the bullet stays alive, because FixedUpdate only counts positive values down and
    /// destroys at exactly 0.
    /// </summary>
    int tt = -10;
    private void Start()
    {
        Ridg2D.AddForce(transform.up * speed); 
    }
    private void OnTriggerEnter2D(Collider2D Col)
    {
        if(Col.tag == "ST")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<TrailRenderer>().enabled = false;
        }
        if (Col.tag == "DT")
        {
            // A box whose HP is already 0 lets the bullet pass through, but DAMAGE is still
            // called.
            if(Col.GetComponent<Коробка>().HP != 0)
            {
                tt = 50;
                GetComponent<BoxCollider2D>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<TrailRenderer>().enabled = false;
            }
            Col.GetComponent<Коробка>().DAMAGE(DMG);
        }
        if (Col.tag == "NPC")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            GetComponent<TrailRenderer>().enabled = false;
            Col.GetComponent<NPC_ZERG>().Pul(DMG);
        }
        if (Col.tag == "Boss")
        {
            tt = 50;
            GetComponent<BoxCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            // Boss hits ignore DMG and leave the trail on.
            Col.GetComponent<BOSS_2>().Damage(1);
            Instantiate(XP, transform.position, transform.rotation);
        }
    }
    private void FixedUpdate()
    {
        if (tt > 0)
        {
            tt -= 1;
        }
        if (tt == 0)
        {
            Destroy(gameObject);
        }
    }
}
