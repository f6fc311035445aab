/*
 * A projectile pushed along its up axis at start. On hitting a wall, box, NPC or player it applies
 * the same effects as Пуля, destroys itself at once and spawns a МылоPref object thrown back
 * against its direction of travel.
 */
using UnityEngine;

public class Пуля_Мыло : MonoBehaviour
{
    public GameObject МылоPref;
    public Rigidbody2D Ridg2D;
    public float speed;
    public int DMG;
    void Start()
    {
        Ridg2D.AddForce((transform.up)  * speed);
    }
    void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "ST")
        {
            Destroy(gameObject);
        }
        if (Col.tag == "DT")
        {
            Destroy(gameObject);
            Col.GetComponent<Коробка>().DAMAGE(DMG);
        }
        if (Col.tag == "NPC")
        {
            Destroy(gameObject);
            Col.GetComponent<NPC>().HP = Col.GetComponent<NPC>().HP - DMG;
        }
        if (Col.tag == "Player")
        {
            Destroy(gameObject);
            Col.GetComponent<Персонаж>().Dead();
        }
        // This runs after Destroy in the same call; Unity removes the object only at the end of
        // the frame, so its transform is still readable here.
        if (Col.tag == "Player" || Col.tag == "NPC" || Col.tag == "DT" || Col.tag == "ST")
        {
            GameObject Soap = Instantiate(МылоPref, transform.position, transform.rotation);
            Soap.GetComponent<Rigidbody2D>().AddForce((transform.up) * -500);
        }
    }
}
