// Stand-in for the Unity engine's UI module (UnityEngine.UI): components that keep the values the
// game sets.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn { get; set; }
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}
