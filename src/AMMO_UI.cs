/*
 * Shows a "current / max" ammo label: AMMO_SETSTART shows the container and sets both numbers,
 * AMMO_SETMIN subtracts one, and AMMO_SETEND hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AMMO_UI : MonoBehaviour
{
    public GameObject Con;
    public Text Ammo;
    public int P;
    int MAXP;

    public void AMMO_SETMIN()
    {
        P--;
        Ammo.text = P + " / " + MAXP;
    }

    public void AMMO_SETSTART(int p, int MaxP)
    {
        Con.SetActive(true);
        P = p;
        MAXP = MaxP;
        Ammo.text = P + " / " + MAXP;
    }

    public void AMMO_SETEND()
    {
        Con.SetActive(false);
    }
}
