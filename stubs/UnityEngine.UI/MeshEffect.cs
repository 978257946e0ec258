// Stand-in for Unity UI's mesh effects (BaseMeshEffect, VertexHelper, UIVertex): a plain list of
// vertices an effect can read and rewrite; no mesh is built. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }
}

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();
        public int currentVertCount { get { return vertices.Count; } }
        public void GetUIVertexStream(List<UIVertex> stream) { stream.Clear(); stream.AddRange(vertices); }
        public void PopulateUIVertex(ref UIVertex v, int i) { v = vertices[i]; }
        public void SetUIVertex(UIVertex v, int i) { vertices[i] = v; }
    }

    public abstract class BaseMeshEffect : EventSystems.UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }
}
