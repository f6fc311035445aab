/*
 * A melee weapon: a click plays the swing animation and a camera shake. Damage is dealt from
 * OnTriggerStay2D, and only while DM_RUK on Персонаж_Оружее is true.
 */
using UnityEngine;

public class Рукопашное : MonoBehaviour
{
    public GameObject XP;
    public Animator Anim;
    public Персонаж_Оружее Guns;
    public int DMG;
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Pause") == 0) {
            Anim.Play("Удар_гаечнымключем");
            Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun_hund");
        }
    }
    /// <summary>
    /// Stay runs every physics step for each overlapping collider. A target inside the hitbox
    /// therefore loses DMG (or 1 for a boss, plus an XP spawn) on every step that DM_RUK stays
    /// true.
    /// </summary>
    void OnTriggerStay2D(Collider2D Col)
    {
        if (Guns.DM_RUK == true)
        {
            if (Col.tag == "DT")
            {
                Col.GetComponent<Коробка>().DAMAGE(DMG);
            }
            if (Col.tag == "NPC")
            {
                Col.GetComponent<NPC>().HP = Col.GetComponent<NPC>().HP - DMG;
            }
        }
        if (Guns.DM_RUK == true && Col.tag == "Boss")
        {
            Col.GetComponent<BOSS_1>().Damage(1);
            Instantiate(XP, transform.position, transform.rotation);
        }
    }
}
