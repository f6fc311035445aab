/*
 * A single-use thrown weapon. One click outside pause fires PrefPul from PP, then empties the
 * hands directly through PersGun's fields: it hides the weapon and both hands, clears the ammo
 * display and sets GunActive to 0, dropping no pickup as DelGun would.
 */
using UnityEngine;

public class Пушка_Мыло : MonoBehaviour
{
    public Персонаж_Оружее PersGun;
    public Transform Pers;
    public GameObject PrefPul;
    public Transform PP;
    void Update()
    {
        if(Input.GetMouseButtonDown(0) && PlayerPrefs.GetInt("Pause") == 0)
        {
                FindObjectOfType<AMMO_UI>().AMMO_SETMIN();
                Instantiate(PrefPul, PP.position, Pers.rotation);
                Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun");
                PersGun.Guns[PersGun.GunActive].SetActive(false);
                PersGun.Ruka.SetActive(false);
                PersGun.Ruka2.SetActive(false);
                FindObjectOfType<AMMO_UI>().AMMO_SETEND();
                PersGun.GunActive = 0;
        }
    }
}
