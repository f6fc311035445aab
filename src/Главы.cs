/*
 * Runs the chapter-select screen. On start it refills three UI_XP bars from saved chapter XP and
 * unlocks chapters 2 and 3 once the previous chapter's saved level counter reaches 4. Glava,
 * called with a chapter number, turns the same counter into the name of the next level scene,
 * stores it under "LoadScene" and then switches to the "Loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Главы : MonoBehaviour
{
    public UI_XP XP_G1;
    public UI_XP XP_G2;
    public UI_XP XP_G3;
    public GameObject Z2;
    public GameObject Z3;
    public Button Z2BUT;
    public Button Z3BUT;

    void Start()
    {
        // Xp is zeroed before PlusXp so the saved amount is added to an empty bar rather than to
        // whatever the component already held.
        XP_G1.Xp = 0;
        XP_G2.Xp = 0;
        XP_G3.Xp = 0;
        XP_G1.PlusXp(PlayerPrefs.GetInt("GL1XP"));
        XP_G2.PlusXp(PlayerPrefs.GetInt("GL2XP"));
        XP_G3.PlusXp(PlayerPrefs.GetInt("GL3XP"));
        // A chapter 1 counter of 4 hides the overlay Z2, enables chapter 2's button and shows its
        // XP bar; chapter 3 depends on chapter 2 in the same way.
        if (PlayerPrefs.GetInt("GL1") == 4)
        {
            Z2.SetActive(false);
            Z2BUT.interactable = true;
            XP_G2.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("GL2") == 4)
        {
            Z3.SetActive(false);
            Z3BUT.interactable = true;
            XP_G3.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Counter n selects level n+1, so GL1 = 2 gives "G1_L3" and GL1 = 4 gives "Menu". For chapter
    /// 2 a value of 4, or any chapter number other than 1 or 2, writes nothing, and "Loading" still
    /// opens with the previously stored LoadScene.
    /// </summary>
    public void Glava(int Gl)
    {
        if (Gl == 1)
        {
            if (PlayerPrefs.GetInt("GL1") == 0)
            {
                PlayerPrefs.SetString("LoadScene", "G1_L1");
            }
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
        if (Gl == 2)
        {
            if (PlayerPrefs.GetInt("GL2") == 0)
            {
                PlayerPrefs.SetString("LoadScene", "G2_L1");
            }
            if (PlayerPrefs.GetInt("GL2") == 1)
            {
                PlayerPrefs.SetString("LoadScene", "G2_L2");
            }
            if (PlayerPrefs.GetInt("GL2") == 2)
            {
                PlayerPrefs.SetString("LoadScene", "G2_L3");
            }
            if (PlayerPrefs.GetInt("GL2") == 3)
            {
                PlayerPrefs.SetString("LoadScene", "G2_L4");
            }
        }  
        SceneManager.LoadScene("Loading");
    }
}
