// Stand-in for Unity's Transform: parent and children, local and world position, rotation and
// scale. Find/FindChild make a missing child, standing in for the absent prefab or scene. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        internal void CopyFrom(Transform other)
        {
            owner = other.owner;
            CopyLocal(other);
            parentT = other.parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(other)] = this;
            children.AddRange(other.children);
            foreach (Transform c in children) c.parentT = this;
        }
        internal void CopyLocal(Transform other)
        {
            localPos = other.localPos; localRot = other.localRot; localScl = other.localScl;
        }

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool nowActive = gameObject.activeInHierarchy;
            if (!wasActive && nowActive) Engine.HierarchyActivated(gameObject);
            else if (wasActive && !nowActive) { Engine.HierarchyDeactivatingState(gameObject); }
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }
        public int GetChildCount() { return children.Count; }
        // A child past the last one is made blank, standing in for the prefab's own children.
        public Transform GetChild(int index)
        {
            while (children.Count <= index) Find("Child_" + children.Count);
            // Unity throws for an index at or past childCount, but this stub grows the list with
            // blank children instead.
            return children[index];
        }
        public void SetSiblingIndex(int i)
        {
            // Unity reorders root objects in the scene's list, but this stub ignores the call for
            // a transform without a parent.
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Insert(Mathf.Clamp(i, 0, parentT.children.Count), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        // A child (or path of children) by name; a missing one is made, standing in for the prefab,
        // unless the host listed the object's children (GameObject.ListChildren).
        public Transform Find(string n)
        {
            // Unity's Find returns null when any part of the path is missing, but this stub makes
            // the missing child unless the host listed the children.
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
                if (next == null)
                {
                    if (t.gameObject.childrenListed) return null;
                    var g = new GameObject(part, t.gameObject.isAsset);
                    g.layer = t.gameObject.layer;
                    g.transform.SetParent(t, false);
                    next = g.transform;
                }
                t = next;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }

        // ---------- local and world values ----------
        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRot : parentT.rotation * localRot; }
            set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
            set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space space) { Rotate(new Vector3(x, y, z), space); }
        public void Rotate(Vector3 euler, Space space)
        {
            if (space == Space.Self) localRot = localRot * Quaternion.Euler(euler);
            else rotation = Quaternion.Euler(euler) * rotation;
        }
    }
}
