// Stand-in for the Unity engine, written from this game's calls: the UI components keep their values and draw nothing.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        /// <summary>
        /// Throws when transform is no RectTransform, unlike Unity, which fetches the component and
        /// gives null when none exists.
        /// </summary>
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic { public string text = ""; }

    public class Image : MaskableGraphic
    {
        float fill = 1f;
        public float fillAmount { get => fill; set => fill = value < 0 ? 0 : value > 1 ? 1 : value; }
    }

    public class BaseMeshEffect : Behaviour { }
    public class Shadow : BaseMeshEffect { public Color effectColor = new Color(0, 0, 0, 0.5f); }
    public class Outline : Shadow { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Host.ActiveScene };
        public static void LoadScene(string name) => Host.RequestLoad(name);
        public static AsyncOperation LoadSceneAsync(string name) => Host.RequestLoad(name);
    }
}
