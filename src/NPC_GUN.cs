/*
 * Fires an NPC's weapon. While not paused it copies Npc.GunShoot and, if ammo remains, spawns a
 * bullet at PP with Pers's rotation every Reload + 1 physics steps.
 */
using UnityEngine;

public class NPC_GUN : MonoBehaviour
{
    public NPC Npc;
    public Transform Pers;
    public GameObject PrefPul;
    public Transform PP;
    public bool On;

    public int Puls;
    public int Reload;
    int tt;
    void FixedUpdate()
    {
        if(PlayerPrefs.GetInt("Pause") == 0)
        {
            On = Npc.GunShoot;
            tt -= 1;
            if (On == true && tt < 0 && Puls > 0)
            {
                Instantiate(PrefPul, PP.position, Pers.rotation);
                Puls -= 1;
                tt = Reload;
            }
        }
        
    }
}
