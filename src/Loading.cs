/*
 * Loads the scene named in PlayerPrefs LoadScene in the background but holds activation until more
 * than 300 physics steps have passed, so the loading screen stays up at least that long.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    AsyncOperation Async;
    int tt = 300;
    void Start()
    {
        Async = SceneManager.LoadSceneAsync(PlayerPrefs.GetString("LoadScene"));
        Async.allowSceneActivation = false;
    }
    private void FixedUpdate()
    {
        tt -= 1;
        if (tt < 0)
        {
            Async.allowSceneActivation = true;
        }
    }
}
