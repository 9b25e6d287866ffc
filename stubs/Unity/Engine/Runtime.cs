// Stands in for Unity's player loop: live objects, life-cycle messages, coroutines, Invoke, destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
    internal static class Runtime
    {
        internal sealed class Call
        {
            public MonoBehaviour m_owner;
            public string m_method;
            public float m_due;
            public Call(MonoBehaviour owner, string method, float due) { m_owner = owner; m_method = method; m_due = due; }
        }

        internal static bool s_template;
        internal static int s_defer, s_frame;
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Component> s_pending = new List<Component>();
        internal static readonly List<MonoBehaviour> s_starting = new List<MonoBehaviour>();
        internal static readonly List<Call> s_invokes = new List<Call>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Animator> s_animators = new List<Animator>();
        internal static readonly List<Object> s_doomed = new List<Object>();
        internal static readonly List<AsyncOperation> s_loads = new List<AsyncOperation>();
        internal static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        static float s_fixedAcc;

        internal static void Log(string kind, object msg) { Console.Error.WriteLine(kind + ": " + msg); }

        internal static void LogException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            Log("Exception", e);
        }

        static MethodInfo Find(Type type, string name, int args)
        {
            if (s_methods.TryGetValue((type, name), out MethodInfo m))
                return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == args)
                    {
                        m = mi;
                        break;
                    }
            return s_methods[(type, name)] = m;
        }

        // Calls a message method by name (any visibility); exceptions are logged as Unity does.
        internal static void Send(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = Find(mb.GetType(), name, args.Length);
            // A method that is not found is skipped silently, which for Invoke differs from Unity,
            // which logs an error naming the method it could not call.
            if (m == null)
                return;
            try
            {
                m.Invoke(mb, args);
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        internal static void SendToObject(GameObject go, string name, params object[] args)
        {
            foreach (Component c in go.m_comps.ToArray())
                if (c is MonoBehaviour mb && !c.m_destroyed)
                    Send(mb, name, args);
        }

        internal static void Walk(Transform t, List<Transform> list)
        {
            list.Add(t);
            foreach (Transform c in t.m_children)
                Walk(c, list);
        }

        internal static void RefreshTree(Transform root)
        {
            List<Transform> list = new List<Transform>();
            Walk(root, list);
            foreach (Transform t in list)
                foreach (Component c in t.m_go.m_comps.ToArray())
                    c.Refresh();
        }

        // Runs body with Awake/OnEnable held back until it returns (scene build, Instantiate).
        internal static void Deferred(Action body)
        {
            s_defer++;
            try
            {
                body();
            }
            finally
            {
                s_defer--;
            }
            if (s_defer == 0)
                while (s_pending.Count > 0)
                {
                    Component[] pending = s_pending.ToArray();
                    s_pending.Clear();
                    foreach (Component c in pending)
                        c.Refresh();
                }
        }

        // Instantiate: a deep copy of the object's tree with references into the tree remapped.
        internal static Object Clone(Object original)
        {
            GameObject src = original as GameObject ?? (original as Component)?.m_go;
            // Anything that is neither a GameObject nor a Component comes back as the same
            // instance, where Unity's Instantiate returns a copy.
            if ((object)src == null)
                return original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = null;
            Deferred(() =>
            {
                copy = CopyTree(src.m_transform, null, map);
                foreach (KeyValuePair<Object, Object> kv in map)
                    if (kv.Key is Component c && !(c is Transform))
                        CopyFields(c, (Component)kv.Value, map);
            });
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(Transform t, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject s = t.m_go;
            // The copy keeps the source's name; Unity appends "(Clone)" to it.
            GameObject g = new GameObject(s.m_name, t is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            g.tag = s.tag;
            g.layer = s.layer;
            g.m_active = s.m_active;
            Transform n = g.m_transform;
            n.m_pos = t.m_pos;
            n.m_rot = t.m_rot;
            n.m_scale = t.m_scale;
            if (t is RectTransform r)
                ((RectTransform)n).sizeDelta = r.sizeDelta;
            if ((object)parent != null)
            {
                n.m_parent = parent;
                parent.m_children.Add(n);
            }
            map[s] = g;
            map[t] = n;
            foreach (Component c in s.m_comps)
                if (!(c is Transform) && !c.m_destroyed)
                {
                    Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    cc.m_go = g;
                    g.m_comps.Add(cc);
                    if (cc is MonoBehaviour mb)
                        s_behaviours.Add(mb);
                    map[c] = cc;
                }
            foreach (Transform ch in t.m_children)
                CopyTree(ch, n, map);
            foreach (Component c in g.m_comps)
                c.Refresh();
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
                ((Behaviour)to).m_enabled = b.m_enabled;
            // Every writable field is copied, private ones without [SerializeField] too, whereas
            // Unity's Instantiate copies only serialized fields and leaves the rest at their
            // initial values.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly)
                        continue;
                    object v = f.GetValue(from);
                    if (TryCopy(v, f.FieldType, map, out object nv))
                        f.SetValue(to, nv);
                }
        }

        // Serialized-like values are copied; other class objects keep the fresh instance's own value.
        static bool TryCopy(object v, Type type, Dictionary<Object, Object> map, out object nv)
        {
            nv = v;
            if (v == null || v is string || type.IsValueType)
                return true;
            if (v is Object o)
            {
                if (map.TryGetValue(o, out Object m))
                    nv = m;
                return true;
            }
            if (v is Array arr)
            {
                Type et = type.GetElementType();
                Array na = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    if (TryCopy(arr.GetValue(i), et, map, out object e))
                        na.SetValue(e, i);
                nv = na;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && v is IList list)
            {
                Type et = type.GetGenericArguments()[0];
                IList nl = (IList)Activator.CreateInstance(type);
                foreach (object e in list)
                    nl.Add(TryCopy(e, et, map, out object ne) ? ne : null);
                nv = nl;
                return true;
            }
            return false;
        }

        internal static void Destroy(Object obj)
        {
            if ((object)obj != null && !obj.m_destroyed && !s_doomed.Contains(obj))
                s_doomed.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_destroyed)
                return;
            if (obj is GameObject go)
            {
                List<Transform> list = new List<Transform>();
                Walk(go.m_transform, list);
                if ((object)go.m_transform.m_parent != null)
                    go.m_transform.m_parent.m_children.Remove(go.m_transform);
                go.m_transform.m_parent = null;
                foreach (Transform t in list)
                    foreach (Component c in t.m_go.m_comps.ToArray())
                        Kill(c);
                foreach (Transform t in list)
                    t.m_go.m_destroyed = true;
            }
            else if (obj is Component c && !(c is Transform))
            {
                Kill(c);
                c.m_go.m_comps.Remove(c);
            }
            else
                obj.m_destroyed = true;
        }

        static void Kill(Component c)
        {
            if (c.m_on)
            {
                c.m_on = false;
                c.OnDisabled();
            }
            if (c.m_awake)
                c.OnDestroyed();
            c.m_destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            co.Step();
            if (!co.m_done)
                s_coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_coroutines)
                if (co.m_owner == (object)owner)
                    co.m_done = true;
        }

        static void ForEachOn(string message)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_on && mb.m_started && !mb.m_destroyed)
                    Send(mb, message);
        }

        // One frame of the player loop.
        internal static void Frame(float dt)
        {
            s_frame++;
            Time.Advance(dt);
            while (s_starting.Count > 0)
            {
                MonoBehaviour[] starting = s_starting.ToArray();
                s_starting.Clear();
                foreach (MonoBehaviour mb in starting)
                    if (mb.m_on && !mb.m_started && !mb.m_destroyed)
                    {
                        mb.m_started = true;
                        Send(mb, "Start");
                    }
            }
            s_fixedAcc += dt;
            while (s_fixedAcc >= Time.fixedDeltaTime)
            {
                s_fixedAcc -= Time.fixedDeltaTime;
                ForEachOn("FixedUpdate");
            }
            ForEachOn("Update");
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (!co.m_done && (co.m_owner.m_destroyed || !co.m_owner.m_go.activeInHierarchy))
                    co.m_done = true;
                if (!co.m_done && co.Ready())
                    co.Step();
            }
            s_coroutines.RemoveAll(co => co.m_done);
            foreach (Call call in s_invokes.ToArray())
                if (call.m_due <= Time.time)
                {
                    s_invokes.Remove(call);
                    if (!call.m_owner.m_destroyed)
                        Send(call.m_owner, call.m_method);
                }
            ForEachOn("LateUpdate");
            // Animators advance after LateUpdate here; in Unity the internal animation update runs
            // before LateUpdate.
            foreach (Animator a in s_animators.ToArray())
                a.Tick();
            Input.EndFrame();
            while (s_doomed.Count > 0)
            {
                Object[] doomed = s_doomed.ToArray();
                s_doomed.Clear();
                foreach (Object o in doomed)
                    DestroyNow(o);
            }
            if (s_loads.Count > 0 && s_loads[0].Advance())
            {
                AsyncOperation op = s_loads[0];
                s_loads.RemoveAt(0);
                LoadNow(op.m_scene);
                op.Finish();
            }
            s_objects.RemoveAll(go => go.m_destroyed);
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
        }

        // A scene load: every root but the DontDestroyOnLoad ones goes, then the scene's builder runs.
        internal static void LoadNow(string scene)
        {
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && (object)go.m_transform.m_parent == null && !go.m_keep)
                    DestroyNow(go);
            s_objects.RemoveAll(go => go.m_destroyed);
            if (s_builders.TryGetValue(scene, out Action build))
                Deferred(build);
            else
                Log("Error", "Scene '" + scene + "' has no builder");
        }
    }
}
