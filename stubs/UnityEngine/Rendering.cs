// Stand-in for Unity's rendering types (Sprite, Texture2D, renderers, ParticleSystem, Animator, Camera,
// RectTransform, Handheld): plain state that scripts set and read; nothing is drawn. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Renderer : Component
    {
        static readonly List<string> sortingLayers = new List<string> { "Default" };
        string layerName = "Default";
        public bool enabled = true;
        public int sortingOrder;

        // Sorting layers get ids in the order they are first named; "Default" is 0.
        public string sortingLayerName
        {
            get { return layerName; }
            set
            {
                layerName = value ?? "Default";
                if (!sortingLayers.Contains(layerName)) sortingLayers.Add(layerName);
            }
        }
        public int sortingLayerID
        {
            get { return sortingLayers.IndexOf(layerName); }
            set { layerName = value >= 0 && value < sortingLayers.Count ? sortingLayers[value] : "Default"; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly Vector3[] positions = new Vector3[2];
        public float startWidth = 1f, endWidth = 1f;
        public Color startColor = Color.white, endColor = Color.white;

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public void Play() { }
    }

    // The scripts only switch an animator on and off; no state machine runs.
    public class Animator : Behaviour { }

    // An orthographic camera over a fixed 1280x720 screen, centred on the camera's position.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject g in Engine.AllObjects())
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (Component c in g.components)
                    {
                        if (!(c is Camera cam) || !cam.enabled) continue;
                        if (g.CompareTag("MainCamera")) return cam;
                        if (first == null) first = cam;
                    }
                }
                return first;
            }
        }

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }
    }

    // A UI transform: the scripts use only what it has as a Transform.
    public class RectTransform : Transform { }

    public static class Handheld
    {
        public static void Vibrate() { }
    }
}
