// Stand-in for the Unity engine's UI components (UnityEngine.UI): only the members the game's
// scripts call. It draws nothing.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture;

        public RectTransform rectTransform => transform as RectTransform;
    }
}
