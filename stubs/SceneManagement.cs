// Stand-in for the SceneManagement module of the Unity engine.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loadedScene;
    public static void LoadScene(string sceneName) => loadedScene = sceneName;
}
