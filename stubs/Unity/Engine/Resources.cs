// Stands in for UnityEngine.Resources: TextAssets, view (prefab) templates and blank placeholder assets
// read from <app folder>/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using UnityStandIn;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
        internal static readonly string s_root = Path.Combine(AppContext.BaseDirectory, "Resources");

        // The server stand-in loads from its own threads too.
        public static Object Load(string path, Type systemTypeInstance)
        {
            lock (s_cache)
            {
                return load(path, systemTypeInstance);
            }
        }

        static Object load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            string key = type.Name + ":" + path;
            if (s_cache.TryGetValue(key, out Object cached))
                return cached;
            string file = Path.Combine(s_root, path);
            Object result = null;
            if (type == typeof(TextAsset) || (type == typeof(Object) && path.StartsWith("GameData/")))
            {
                string f = File.Exists(file + ".json") ? file + ".json" : file + ".txt";
                if (File.Exists(f))
                    result = new TextAsset(File.ReadAllText(f)) { m_name = Path.GetFileName(path) };
            }
            else if (type == typeof(GameObject) || type == typeof(Object))
            {
                if (File.Exists(file + ".json"))
                    result = ViewLoader.Load(File.ReadAllText(file + ".json"), Path.GetFileName(path));
            }
            else
                result = Placeholder(type, path);
            if (result != null)
                s_cache[key] = result;
            return result;
        }

        // A blank asset named by its path: Sprite, Texture2D, RuntimeAnimatorController, AudioClip.
        internal static Object Placeholder(Type type, string name)
        {
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
                return null;
            Object o = (Object)Activator.CreateInstance(type, true);
            o.m_name = name;
            return o;
        }
    }
}
