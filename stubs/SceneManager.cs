// Stands in for Unity's scene manager; it is not Unity.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // the index the host builds at the end of the frame
    public static int? sceneToLoad;
    /// <summary>
    /// Unlike Unity, any index is accepted.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => sceneToLoad = sceneBuildIndex;
}
