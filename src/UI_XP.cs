/*
 * Running XP total for the level, shown in three text fields; Escape reads Xp at level end, and
 * Start calls PlusXp(0) to draw the starting value.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_XP : MonoBehaviour
{
    public Text One;
    public Text Two;
    public Text Three;

    public int Xp;
    void Start()
    {
        PlusXp(0);
    }
    public void PlusXp(int X)
    {
        Xp += X;
        One.text = Xp + "XP";
        Two.text = Xp + "XP";
        Three.text = Xp + "XP";
    }
}
