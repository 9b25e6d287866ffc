// Stands in for UnityEngine.PlayerPrefs (a JSON file named by LUDO_PREFS) and JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, double> floats = new Dictionary<string, double>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        static readonly string s_path = Environment.GetEnvironmentVariable("LUDO_PREFS");
        static Store s_store = Load();

        static Store Load()
        {
            // With LUDO_PREFS unset, nothing is ever read or written and values last only for the
            // process, whereas Unity's prefs persist.
            if (string.IsNullOrEmpty(s_path) || !File.Exists(s_path) || new FileInfo(s_path).Length == 0)
                return new Store();
            return JsonMapper.ToObject<Store>(File.ReadAllText(s_path));
        }

        static void Save()
        {
            if (!string.IsNullOrEmpty(s_path))
                File.WriteAllText(s_path, JsonMapper.ToJson(s_store));
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return s_store.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0); }
        public static float GetFloat(string key, float defaultValue) { return s_store.floats.TryGetValue(key, out double v) ? (float)v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return s_store.strings.TryGetValue(key, out string v) ? v : defaultValue; }

        /// <summary>
        /// Each setter rewrites the whole file at once; Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { s_store.ints[key] = value; Save(); }
        public static void SetFloat(string key, float value) { s_store.floats[key] = value; Save(); }
        public static void SetString(string key, string value) { s_store.strings[key] = value; Save(); }

        public static void DeleteAll()
        {
            s_store = new Store();
            Save();
        }
    }

    public static class JsonUtility
    {
        // Fills the public fields named in the JSON object.
        public static T FromJson<T>(string json)
        {
            T obj = Activator.CreateInstance<T>();
            JsonData data = JsonMapper.ToObject(json);
            // Unlike Unity, private [SerializeField] fields are skipped.
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (data.ContainsKey(f.Name))
                {
                    JsonData v = data[f.Name];
                    object raw = v.IsString ? (string)v : v.IsBoolean ? (bool)v : v.IsDouble ? (double)v : v.IsLong ? (long)v : v.IsInt ? (int)v : null;
                    f.SetValue(obj, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, raw) : Convert.ChangeType(raw, f.FieldType));
                }
            return obj;
        }
    }
}
