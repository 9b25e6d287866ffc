// Stands in for UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        internal string m_name = "";
        internal bool m_destroyed;

        public string name
        {
            get { Component c = this as Component; return (object)c != null ? c.m_go.m_name : m_name; }
            set { Component c = this as Component; if ((object)c != null) c.m_go.m_name = value; else m_name = value; }
        }

        /// <summary>
        /// Prints the short type name, e.g. "Player (GameObject)", where Unity prints the full one,
        /// "Player (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override bool Equals(object o) { return this == (o as Object); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.m_destroyed, bn = (object)b == null || b.m_destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Runtime.Clone(original); }

        public static void Destroy(Object obj) { Runtime.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.m_go;
            if ((object)go != null)
                go.m_transform.root.m_go.m_keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_comps = new List<Component>();
        internal Transform m_transform;
        internal bool m_active = true, m_live, m_keep;

        /// <summary>
        /// A plain field that takes any string; Unity's tag setter throws for a tag not defined in
        /// the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            m_name = name;
            m_live = !Runtime.s_template;
            m_transform = (Transform)AddComponent(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? typeof(RectTransform) : typeof(Transform));
            if (m_live)
                Runtime.s_objects.Add(this);
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t))
                    AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_transform; } }
        public bool activeSelf { get { return m_active; } }

        internal bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; (object)t != null; t = t.m_parent)
                    if (!t.m_go.m_active)
                        return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_active == value)
                return;
            m_active = value;
            Runtime.RefreshTree(m_transform);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t, true);
            c.m_go = this;
            m_comps.Add(c);
            if (m_live)
            {
                if (c is MonoBehaviour mb)
                    Runtime.s_behaviours.Add(mb);
                c.Refresh();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_comps)
                if (c is T t && !c.m_destroyed)
                    return t;
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_transform.GetComponentsInChildren<T>(includeInactive); }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in m_comps)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    return c;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Runtime.s_objects)
                if (!go.m_destroyed && go.tag == tag && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject m_go;
        internal bool m_awake, m_on;

        public GameObject gameObject { get { return m_go; } }
        public Transform transform { get { return m_go.m_transform; } }

        public T GetComponent<T>() { return m_go.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(transform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool inactive, List<T> list)
        {
            if (!inactive && !t.m_go.activeInHierarchy)
                return;
            foreach (Component c in t.m_go.m_comps)
                if (c is T x && !c.m_destroyed)
                    list.Add(x);
            foreach (Transform ch in t.m_children)
                Collect(ch, inactive, list);
        }

        internal virtual bool IsEnabled { get { return true; } }

        // Brings Awake/OnEnable/OnDisable in line with the current active and enabled state.
        internal void Refresh()
        {
            if (!m_go.m_live || m_destroyed)
                return;
            if (Runtime.s_defer > 0)
            {
                Runtime.s_pending.Add(this);
                return;
            }
            bool active = m_go.activeInHierarchy;
            if (active && !m_awake)
            {
                m_awake = true;
                OnAwake();
            }
            bool on = active && IsEnabled && !m_destroyed;
            if (on != m_on)
            {
                m_on = on;
                if (on)
                    OnEnabled();
                else
                    OnDisabled();
            }
        }

        internal virtual void OnAwake() { }
        internal virtual void OnEnabled() { }
        internal virtual void OnDisabled() { }
        internal virtual void OnDestroyed() { }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set { if (m_enabled != value) { m_enabled = value; Refresh(); } }
        }

        internal override bool IsEnabled { get { return m_enabled; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_started;

        /// <summary>
        /// Starts even on an inactive object and runs up to its first yield, then is dropped at the
        /// next Frame; Unity logs an error and does not start it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine); }

        public void StopAllCoroutines() { Runtime.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { Runtime.s_invokes.Add(new Runtime.Call(this, methodName, Time.time + time)); }

        internal override void OnAwake() { Runtime.Send(this, "Awake"); }

        internal override void OnEnabled()
        {
            Runtime.Send(this, "OnEnable");
            if (!m_started)
                Runtime.s_starting.Add(this);
        }

        internal override void OnDisabled() { Runtime.Send(this, "OnDisable"); }
        internal override void OnDestroyed() { Runtime.Send(this, "OnDestroy"); }
    }
}
