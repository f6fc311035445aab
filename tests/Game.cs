using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh from the menu, as the example host does, with PlayerPrefs in memory.
public abstract class Game
{
    protected Game() => Host.Start(null);

    // Runs host commands; returns what the last one printed.
    protected static string Do(params string[] commands)
    {
        string shown = "";
        foreach (var c in commands) shown = Host.Do(c);
        return shown;
    }

    // Opens a scene as Loading or a level exit would.
    protected static string Open(string scene)
    {
        SceneManager.LoadScene(scene);
        return Do("wait 1");
    }

    protected static T One<T>() where T : Object => Object.FindObjectOfType<T>();
    protected static int Count(string name) => System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == name).Length;
    protected static GameObject Player => GameObject.FindGameObjectWithTag("Player");
    protected static void Put(Component c, float x, float y) => c.transform.position = new Vector3(x, y, 0);
}
