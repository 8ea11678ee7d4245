// A plain stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    private static Scene active;
    public static Scene GetActiveScene() => active;
    public static void LoadScene(int sceneBuildIndex) => active = new(sceneBuildIndex);
}
