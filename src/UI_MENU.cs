/*
 * Menu button handler that quits the application; it does nothing inside the editor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_MENU : MonoBehaviour
{
    public void Exit()
    {
        Application.Quit();
    }
}
