/*
 * Shows a chapter's completion percentage on a UI text, once at start. It reads the saved level
 * counter under GL1, GL2 or GL3, chosen by Gl, and maps each value to a fixed string: chapter 1
 * has five steps (0 to 4) and chapters 2 and 3 have four (0 to 3).
 */
using UnityEngine;
using UnityEngine.UI;
public class Глава_процент : MonoBehaviour
{
    public Text Txt;
    /// <summary>
    /// Chooses which chapter key is read; any value other than 1, 2 or 3 leaves the text as set in
    /// the scene.
    /// </summary>
    public int Gl;
    void Start()
    {
        if (Gl == 1)
        {
            // GetInt returns 0 for a missing key, so an unplayed chapter shows "0%". Stored values
            // outside the listed range match no branch and leave the text unchanged.
            if (PlayerPrefs.GetInt("GL1") == 0)
            {
                Txt.text = "0%";
            }
            if (PlayerPrefs.GetInt("GL1") == 1)
            {
                Txt.text = "30%";
            }
            if (PlayerPrefs.GetInt("GL1") == 2)
            {
                Txt.text = "60%";
            }
            if (PlayerPrefs.GetInt("GL1") == 3)
            {
                Txt.text = "80%";
            }
            if (PlayerPrefs.GetInt("GL1") == 4)
            {
                Txt.text = "100%";
            }
        }
        if (Gl == 2)
        {
            if (PlayerPrefs.GetInt("GL2") == 0)
            {
                Txt.text = "0%";
            }
            if (PlayerPrefs.GetInt("GL2") == 1)
            {
                Txt.text = "35%";
            }
            if (PlayerPrefs.GetInt("GL2") == 2)
            {
                Txt.text = "60%";
            }
            if (PlayerPrefs.GetInt("GL2") == 3)
            {
                Txt.text = "100%";
            }
        }
        if (Gl == 3)
        {
            if (PlayerPrefs.GetInt("GL3") == 0)
            {
                Txt.text = "0%";
            }
            if (PlayerPrefs.GetInt("GL3") == 1)
            {
                Txt.text = "35%";
            }
            if (PlayerPrefs.GetInt("GL3") == 2)
            {
                Txt.text = "60%";
            }
            if (PlayerPrefs.GetInt("GL3") == 3)
            {
                Txt.text = "100%";
            }
        }
    }
}
