/*
 * Fires the held gun from muzzle point PP using Pers's rotation, lowering Puls and notifying
 * AMMO_UI on each shot. Semi-automatic guns fire once per click in Update. Shotguns (Drobovik)
 * fire three bullets per click, with the extra two turned +8° and -8°. Automatic guns fire in
 * FixedUpdate while the button is held, limited by the tt cooldown. Nothing fires while the saved
 * Pause flag is nonzero or Puls is 0.
 */
using UnityEngine;

public class Пушка : MonoBehaviour
{
    public Transform Pers;
    public GameObject PrefPul;
    public Transform PP;
    public bool Automatic;
    public bool Drobovik;
    public int Puls;
    /// <summary>
    /// Physics steps left until the next automatic shot; it keeps falling every step, so the first
    /// shot after a long gap is immediate.
    /// </summary>
    private int tt;
    void Update()
    {
        if(Automatic == false && PlayerPrefs.GetInt("Pause") == 0)
        {
            if (Drobovik != true)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (Puls > 0)
                    {
                        FindObjectOfType<AMMO_UI>().AMMO_SETMIN();
                        Instantiate(PrefPul, PP.position, Pers.rotation);
                        Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun");
                        Puls--;
                    }
                }
            }
            else
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (Puls > 0)
                    {
                        FindObjectOfType<AMMO_UI>().AMMO_SETMIN();
                        Instantiate(PrefPul, PP.position,Pers.rotation);
                        GameObject Puls2 = Instantiate(PrefPul, PP.position, Pers.rotation);
                        // Only the z angle changes, spreading the pellets in the 2D plane. A
                        // shotgun blast costs one Puls and one AMMO_SETMIN call for three bullets.
                        Puls2.transform.eulerAngles = new Vector3(Puls2.transform.eulerAngles.x, Puls2.transform.eulerAngles.y, Puls2.transform.eulerAngles.z + 8);
                        GameObject Puls3 = Instantiate(PrefPul, PP.position,Pers.rotation);
                        Puls3.transform.eulerAngles = new Vector3(Puls3.transform.eulerAngles.x, Puls3.transform.eulerAngles.y, Puls3.transform.eulerAngles.z - 8);
                        Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun");
                        Puls--;
                    }
                }
            }
        }
    }
    void FixedUpdate()
    {
        tt--;
        if (PlayerPrefs.GetInt("Pause") == 0) {
            if (Automatic == true)
            {
                if (Input.GetMouseButton(0) && tt < 0)
                {
                    if (Puls > 0)
                    {
                        FindObjectOfType<AMMO_UI>().AMMO_SETMIN();
                        Instantiate(PrefPul, PP.position, Pers.rotation);
                        Camera.main.GetComponent<Камера>().GetComponent<Animator>().Play("Cam_gun");
                        Puls--;
                        // Set to 10, tt must fall below 0 before the next shot, so shots come
                        // every 11 physics steps, about 4.5 per second with a 0.02 s fixed step.
                        tt = 10;
                    }
                }
            }
        }
    }
}
