/*
 * Holds the player's weapon state. Guns (in-hand objects) and GunsPrefs (pickup prefabs) are both
 * indexed by gun ID, and GunActive 0 means no gun. SetGun, called by a pickup, shows the weapon
 * and hands and loads its ammo. DelGun, triggered by a right-click, hides them and throws a pickup
 * forward carrying the remaining ammo.
 */
using System.Collections.Generic;
using UnityEngine;
public class Персонаж_Оружее : MonoBehaviour
{
    public GameObject Ruka;
    public GameObject Ruka2;
    public bool DM_RUK;
    public List<GameObject> GunsPrefs;
    public List<GameObject> Guns;
    public int GunActive;
    void Update()
    {
        if (PlayerPrefs.GetInt("Pause") == 0) {
            if(Input.GetMouseButtonDown(1))
            {
                if(GunActive != 0)
                {
                    DelGun();
                }
            }
        }
    }
    /// <summary>
    /// Ammo from the last pickup; -1 marks a weapon without ammo, for which AMMO_UI and Пушка are
    /// not touched.
    /// </summary>
    private int puls;
    public void SetGun(int ID, int Puls,bool TwoHand, int MaxP)
    {
        puls = Puls;
        // The hint on the object named Q_INFO plays only on the first pickup ever, tracked by the
        // saved INFO_Q flag.
        if(PlayerPrefs.GetInt("INFO_Q") == 0)
        {
            GameObject.Find("Q_INFO").GetComponent<Animator>().Play("UI_INFO_TEXT");
            PlayerPrefs.SetInt("INFO_Q", 1);
        }
        if (TwoHand == true)
        {
            Ruka2.SetActive(true);
        }
         Guns[ID].SetActive(true);
         GunActive = ID;
         Ruka.SetActive(true);
         if(puls != -1)
         {
            FindObjectOfType<AMMO_UI>().AMMO_SETSTART(puls,MaxP);
            Guns[ID].GetComponent<Пушка>().Puls = puls;
         }
    }
    public void DelGun()
    {
        Guns[GunActive].SetActive(false);
        Ruka.SetActive(false);
        Ruka2.SetActive(false);
        // The dropped pickup spawns at the player and is thrown along transform.up.
        GameObject Gun = Instantiate(GunsPrefs[GunActive], transform.position, transform.rotation);
        FindObjectOfType<AMMO_UI>().AMMO_SETEND();
        Gun.GetComponent<Rigidbody2D>().AddForce((transform.up) * 1500);
        if (puls != -1)
        {
            Gun.GetComponent<Оружее>().Puls = Guns[GunActive].GetComponent<Пушка>().Puls;
            Guns[GunActive].GetComponent<Пушка>().Puls = 0;
        }
      
        GunActive = 0;
    }
}
