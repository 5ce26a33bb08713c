// Stand-in for the Unity engine's scene loading: a scene is its name.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

public static class SceneManager
{
    private static Scene active;
    public static Scene GetActiveScene() => active;
    public static void LoadScene(string sceneName) => active.name = sceneName;
}
