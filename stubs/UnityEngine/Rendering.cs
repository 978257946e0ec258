// Stand-in for Unity's rendering types (Sprite, Texture2D, renderers, ParticleSystem, Animator, Camera,
// Canvas, RectTransform, Handheld): plain state that scripts set and read; nothing is drawn. Not Unity.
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
        public bool flipX, flipY;
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];
        public float startWidth = 1f, endWidth = 1f;
        public Color startColor = Color.white, endColor = Color.white;

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) { return positions[index]; }
        public int positionCount
        {
            get { return positions.Length; }
            set { System.Array.Resize(ref positions, value); }
        }
    }

    public class ParticleSystem : Component
    {
        bool playing, paused;
        public float startSize = 1f;
        public bool isPlaying { get { return playing && !paused; } }
        public bool isPaused { get { return paused; } }
        public void Play() { playing = true; paused = false; }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing) paused = true; }
    }

    // Parameters are recorded and can be read back; no state machine runs.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;
        public string playedState;

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters[name] = false; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) { playedState = stateName; }
    }

    // An orthographic camera over a fixed 1280x720 screen, centred on the camera's position.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic = true;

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
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z));
        }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    // A UI transform: its rectangle is kept as plain values; anchoredPosition is the local x and y.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }

        protected override void CopyExtra(Transform other)
        {
            if (!(other is RectTransform r)) return;
            sizeDelta = r.sizeDelta; anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot;
        }
    }

    public static class Handheld
    {
        static Handheld() { Engine.Resetting += () => VibrateCount = 0; }
        /// <summary>Stand-in only: how many times the device was asked to vibrate.</summary>
        public static int VibrateCount { get; private set; }
        public static void Vibrate() { VibrateCount++; }
    }
}
