/*
 * A destructible object: DAMAGE lowers HP and, once it is zero or less, hides A, shows B and turns
 * off the box collider.
 */
using UnityEngine;

public class Коробка : MonoBehaviour
{
    public int HP;
    public GameObject A;
    public GameObject B;
    public void DAMAGE(int D)
    {
        HP = HP - D;
        if (HP <= 0)
        {
            A.SetActive(false);
            B.SetActive(true);
            GetComponent<BoxCollider2D>().enabled = false;
        }
    }
}
