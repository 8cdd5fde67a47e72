// Stand-in for Unity's UI package, which no registry serves: the slider and text members that
// progressBarAnimScript uses. It draws nothing.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float minValue;
        public float maxValue = 1;
        float current;

        /// <summary>Kept within minValue and maxValue.</summary>
        public float value
        {
            get => current;
            set => current = value < minValue ? minValue : value > maxValue ? maxValue : value;
        }
    }

    public class Text : Component
    {
        public string text;
    }
}
