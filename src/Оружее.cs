/*
 * A weapon lying on the ground. While the player stays in its trigger holding no gun (GunActive
 * 0), it passes its ID, ammo, hand mode and max ammo to Персонаж_Оружее.SetGun and destroys
 * itself.
 */
using UnityEngine;

public class Оружее : MonoBehaviour
{
    public bool TwoHands;
    public int GunID;
    public int Puls;
    public int MaxPuls;
    /// <summary>
    /// Counts down once per physics step from 30, so a freshly dropped weapon cannot be picked up
    /// again for about 30 steps.
    /// </summary>
    private int tt = 30;
    void OnTriggerStay2D(Collider2D Col)
    {
        if (Col.tag == "Player")
        {
            if (FindObjectOfType<Персонаж_Оружее>().GunActive == 0)
            {
                if (tt < 0)
                {
                    Destroy(gameObject);
                    FindObjectOfType<Персонаж_Оружее>().SetGun(GunID,Puls,TwoHands, MaxPuls);
                }
            }
        }
    }
    void FixedUpdate()
    {
        tt--;
    }
}
