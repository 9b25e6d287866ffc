// Stands in for UnityEngine.AndroidJavaObject and AndroidJavaClass: calls are logged and answer defaults.
using System;
using UnityStandIn;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_class;

        public AndroidJavaObject(string className, params object[] args) { m_class = className; }

        T Answer<T>(string what)
        {
            Runtime.Log("Log", "Android " + m_class + "." + what);
            // Logs and returns default, or a new AndroidJavaObject, instead of calling into Java
            // as Unity does.
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(what) : default(T);
        }

        public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName); }
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName); }
        public void Call(string methodName, params object[] args) { Answer<object>(methodName); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
