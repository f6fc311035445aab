/*
 * Floating XP label that shows its running Xp in three text meshes; Update clears the rotation
 * every frame so the text stays upright.
 */
using UnityEngine;

public class XP_DEAD_PREF : MonoBehaviour
{
    public TextMesh One;
    public TextMesh Two;
    public TextMesh Three;

    public int Xp;

    private void Update()
    {
        transform.eulerAngles = new Vector3(0, 0, 0);
    }
    public void PlusXp(int X)
    {
        Xp += X;
        One.text = Xp + "XP";
        Two.text = Xp + "XP";
        Three.text = Xp + "XP";
    }
}
