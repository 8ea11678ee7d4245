using UnityEngine.SceneManagement;

/// <summary>
/// Moves the game from one level to the next
/// </summary>
public static class SceneController
{
    public static void Nextlevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
