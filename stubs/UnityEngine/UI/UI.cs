// Stand-in for the Unity engine: the UI components the scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class Slider : Component
    {
        public float value;
        public float maxValue = 1;
    }
}
