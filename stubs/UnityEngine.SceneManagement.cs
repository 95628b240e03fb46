// Stand-in for Unity's UnityEngine.SceneManagement: a load asked for during a frame happens at the
// frame's end (UnityEngine.Engine), and the active scene is the one open.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string name) { Engine.pending = name; }

        public static Scene GetActiveScene() { return new Scene { name = Engine.scene }; }
    }
}
