/*
 * Fire patch that lasts 300 physics steps and kills the player on entry. While a Boss overlaps it,
 * each stay callback deals the boss 1 damage and spawns an XP object.
 */
using UnityEngine;

public class FIRE_OST : MonoBehaviour
{
    public GameObject XP;
    public GameObject DeadEffect;
    int ttEnd = 300;
    private void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            FindObjectOfType<Персонаж>().Dead();
        }
    }
    private void OnTriggerStay2D(Collider2D Col)
    {
        if (Col.tag == "Boss")
        {
            Col.GetComponent<BOSS_2>().Damage(1);
            Instantiate(XP, transform.position, transform.rotation);
        }
    }
    void FixedUpdate()
    {
        ttEnd -= 1;
        if (ttEnd <= 0)
        {
            Destroy(gameObject);
        }
    }
}
