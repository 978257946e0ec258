// Stand-in for Unity UI's graphics (UIBehaviour, Graphic, Image, Text): plain state; nothing is drawn. Not Unity.
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : EventSystems.UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        /// <summary>
        /// A plain field here; in Unity, sprite is a property whose setter also marks the graphic
        /// dirty so it is redrawn.
        /// </summary>
        public Sprite sprite;
    }

    public class Text : MaskableGraphic
    {
        string content = "";
        public Text() { color = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f); }
        public string text { get { return content; } set { content = value ?? ""; } }
        public int fontSize = 14;
        public TextAnchor alignment = TextAnchor.UpperLeft;
    }
}
