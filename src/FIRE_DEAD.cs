/*
 * Fire trigger that kills the player on contact. ST switches its collider off for 40 physics
 * steps, and then FixedUpdate turns it back on.
 */
using UnityEngine;

public class FIRE_DEAD : MonoBehaviour
{
    public PolygonCollider2D PolCol2D;
    public GameObject DeadEffect;
    int tt;
    public void ST()
    {
        PolCol2D.enabled = false;
        tt = 40;
    }
    private void FixedUpdate()
    {
        // tt keeps dropping below zero afterwards, so the collider is re-enabled only on the step
        // where it hits exactly 0.
        tt -= 1;
        if (tt == 0)
        {
            PolCol2D.enabled = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            DeadEffect.SetActive(true);
            FindObjectOfType<Персонаж>().Dead();
        }
    }
}
