// Stand-in for Unity (not Unity): scenes are built by the host's builders, at the start of the next frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };

        public static void LoadScene(string name)
        {
            if (Engine.Scenes.ContainsKey(name)) Engine.sceneToLoad = name;
            else Debug.LogError("Scene '" + name + "' has no builder");
        }

        public static AsyncOperation LoadSceneAsync(string name)
        {
            var op = new AsyncOperation { scene = name };
            if (Engine.Scenes.ContainsKey(name)) Engine.asyncLoad = op;
            else Debug.LogError("Scene '" + name + "' has no builder");
            return op;
        }
    }
}
