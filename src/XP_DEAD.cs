/*
 * Runs when spawned for a kill. It adds PlusXp to its floating label and the level total, counts a
 * streak kill only when the reward is above 20, and plays Cam_kill on the camera.
 */
using UnityEngine;

public class XP_DEAD : MonoBehaviour
{
    public XP_DEAD_PREF XP_PREF;
    public int PlusXp;
    void Start()
    {
        XP_PREF.PlusXp (PlusXp);
        FindObjectOfType<UI_XP>().PlusXp (PlusXp);
        if (PlusXp > 20)
        {
            FindObjectOfType<UI_kills>().Kill();
        }
        Camera.main.GetComponent<Animator>().Play("Cam_kill");
    }
}
