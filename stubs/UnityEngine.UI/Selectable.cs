// Stand-in for Unity UI's controls (Toggle, Slider): their state; nothing is drawn or clicked by
// itself. Not Unity.
namespace UnityEngine.UI
{
    public class Selectable : EventSystems.UIBehaviour { }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    // The value stays between 0 and maxValue.
    public class Slider : Selectable
    {
        float max = 1f, current;

        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, 0f, max); }
        }
    }
}
