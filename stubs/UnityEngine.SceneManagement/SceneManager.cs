// Stand-in for UnityEngine.SceneManagement.SceneManager (Unity engine): the load takes effect at the end of the frame,
// with the builder that the host registered for that build index.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}
