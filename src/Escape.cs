/*
 * Finishes a level once Load is set. For chapter 1 it counts completed levels and adds the XP
 * total from UI_XP to a running sum in PlayerPrefs. It then picks the next scene from that count
 * and loads the scene name stored under LoadScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Escape : MonoBehaviour
{
    public bool Load;
    public int Glava;
    bool Loaded;
    private void FixedUpdate()
    {
        // Runs once: Loaded latches after the first load, so later physics steps before the scene
        // switch do not add progress twice.
        if (Load == true & Loaded == false)
        {
            if (Glava == 1)
            {
                PlayerPrefs.SetInt("GL1", PlayerPrefs.GetInt("GL1") + 1);
                PlayerPrefs.SetInt("GL1XP", PlayerPrefs.GetInt("GL1XP") + FindObjectOfType<UI_XP>().Xp);
                // The count after the increment picks the next scene: 1 goes to G1_L2, 2 to G1_L3,
                // 3 to G1_L4 and 4 to Menu. Any other count leaves LoadScene unchanged.
                if (PlayerPrefs.GetInt("GL1") == 1)
                {
                    PlayerPrefs.SetString("LoadScene", "G1_L2");
                }
                if (PlayerPrefs.GetInt("GL1") == 2)
                {
                    PlayerPrefs.SetString("LoadScene", "G1_L3");
                }
                if (PlayerPrefs.GetInt("GL1") == 3)
                {
                    PlayerPrefs.SetString("LoadScene", "G1_L4");
                }
                if (PlayerPrefs.GetInt("GL1") == 4)
                {
                    PlayerPrefs.SetString("LoadScene", "Menu");
                }
            }
            // For any Glava other than 1 nothing is written, so the name already stored in
            // LoadScene is loaded.
            SceneManager.LoadScene(PlayerPrefs.GetString("LoadScene"));
            Loaded = true;
        }
    }
}
