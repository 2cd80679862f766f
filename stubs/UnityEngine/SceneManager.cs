// Stand-in of the Unity engine's scene manager. There are no scenes here: a load only records the
// build index, which then reads as the active scene's.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(int sceneBuildIndex) => active.buildIndex = sceneBuildIndex;
        public static Scene GetActiveScene() => active;
    }
}
