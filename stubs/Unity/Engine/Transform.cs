// Stands in for UnityEngine.Transform and RectTransform.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_pos, m_scale = Vector3.one;
        internal Quaternion m_rot = Quaternion.identity;

        public Vector3 localPosition { get { return m_pos; } set { m_pos = value; } }
        public Quaternion localRotation { get { return m_rot; } set { m_rot = value; } }
        public Vector3 localScale { get { return m_scale; } set { m_scale = value; } }

        internal Quaternion rotation
        {
            get { return m_parent == null ? m_rot : m_parent.rotation * m_rot; }
            set { m_rot = m_parent == null ? value : m_parent.rotation.Inverse() * value; }
        }

        internal Vector3 lossyScale { get { return m_parent == null ? m_scale : Vector3.Scale(m_parent.lossyScale, m_scale); } }

        public Vector3 position
        {
            get { return m_parent == null ? m_pos : m_parent.rotation * Vector3.Scale(m_parent.lossyScale, m_pos) + m_parent.position; }
            set { m_pos = m_parent == null ? value : Vector3.Div(m_parent.rotation.Inverse() * (value - m_parent.position), m_parent.lossyScale); }
        }

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if ((object)p == m_parent)
                return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            if ((object)m_parent != null)
                m_parent.m_children.Remove(this);
            m_parent = p;
            if ((object)p != null)
                p.m_children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                m_scale = p == null ? scale : Vector3.Div(scale, p.lossyScale);
            }
            Runtime.RefreshTree(this);
        }

        internal Transform root { get { return m_parent == null ? this : m_parent.root; } }

        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }

        internal Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_children)
                    if (c.name == part)
                    {
                        next = c;
                        break;
                    }
                if ((object)next == null)
                    return null;
                t = next;
            }
            return t;
        }

        public void SetAsLastSibling()
        {
            if (m_parent != null && m_parent.m_children.Remove(this))
                m_parent.m_children.Add(this);
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);

        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }
}
