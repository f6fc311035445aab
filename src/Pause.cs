/*
 * Toggles the pause menu with Escape and publishes the state as PlayerPrefs Pause (1 paused, 0
 * running), which other scripts poll, plus the Open field that NPC reads. Start sets the flag to 0
 * so a freshly loaded scene starts unpaused.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Pause : MonoBehaviour
{
    public GameObject MenuPause;
    public GameObject MenuSettings;
    public bool Open;
    void Start()
    {
        PlayerPrefs.SetInt("Pause", 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Open = !Open;
            if (Open == true)
            {
                MenuPause.SetActive(true);
                PlayerPrefs.SetInt("Pause", 1);

            }
            else
            {
                MenuPause.SetActive(false);
                MenuSettings.SetActive(false);
                PlayerPrefs.SetInt("Pause", 0);
            }
        }
    }
    /// <summary>
    /// Does the same as closing with Escape, for use by a menu button.
    /// </summary>
    public void Close()
    {
        Open = false;
        MenuPause.SetActive(false);
        MenuSettings.SetActive(false);
        PlayerPrefs.SetInt("Pause", 0);
    }

    /// <summary>
    /// Loads Menu without resetting the Pause flag.
    /// </summary>
    public void Exit()
    {
        SceneManager.LoadScene("Menu");
    }
}
