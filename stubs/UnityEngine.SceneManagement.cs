// Stand-in for Unity's UnityEngine.SceneManagement namespace: the active scene's name and loading a
// scene by name, through the builders the host registered with StandIn.Engine.
using StandIn;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeSceneName }; }

        // At the end of the frame the old scene goes (but what DontDestroyOnLoad keeps), the new
        // one is built and the operation is done.
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestScene(sceneName); }
    }
}
