/*
 * Boss health display. SetD hides the marker for values 4 to 1 and plays UI_BOSS_C; any other
 * value only plays the animation.
 */
using UnityEngine;

public class UI_BOSS : MonoBehaviour
{
    public GameObject D4;
    public GameObject D3;
    public GameObject D2;
    public GameObject D1;
    public Animator Anim;

    public void SetD(int D)
    {
        if(D == 4)
        {
            D4.SetActive(false);
        }
        if (D == 3)
        {
            D3.SetActive(false);
        }
        if (D == 2)
        {
            D2.SetActive(false);
        }
        if (D == 1)
        {
            D1.SetActive(false);
        }
        Anim.Play("UI_BOSS_C");
    }
    public void PlayAnim()
    {
        Anim.Play("UI_BOSS");
    }
}
