// A plain stand-in for the Unity engine, written for this project, not Unity's code.

namespace UnityEngine.UI
{
    public class Image : Component { public float fillAmount; }
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        static int active;
        public static Scene GetActiveScene() => new(active);
        /// <summary>
        /// Takes effect at once here; Unity finishes the load next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { GameObject.scene.Clear(); active = sceneBuildIndex; }
    }
}
