// Stands in for UnityEngine's static services: Time, Application, Screen, SleepTimeout, SystemInfo, Debug,
// Input, Physics, LayerMask, KeyCode, NetworkReachability, SerializeField.
using System;
using UnityStandIn;

namespace UnityEngine
{
    public static class Time
    {
        static float s_time, s_dt;
        public static float deltaTime { get { return s_dt; } }
        public static float unscaledDeltaTime { get { return s_dt; } }
        public static float fixedDeltaTime { get { return 0.02f; } }
        internal static float time { get { return s_time; } }
        public static float unscaledTime { get { return s_time; } }

        internal static void Advance(float dt)
        {
            s_dt = dt;
            s_time += dt;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static int targetFrameRate;
        public static bool isEditor { get { return false; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void Quit() { Runtime.Log("Log", "Application.Quit"); }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        // One device per PlayerPrefs file, so clients with their own prefs are distinct guests.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string prefs = Environment.GetEnvironmentVariable("LUDO_PREFS");
                if (string.IsNullOrEmpty(prefs))
                    return "standin-device";
                uint h = 2166136261;
                foreach (char c in System.IO.Path.GetFullPath(prefs))
                    h = (h ^ c) * 16777619;
                return "standin-" + h.ToString("x8");
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Runtime.Log("Log", message); }
        public static void LogWarning(object message) { Runtime.Log("Warning", message); }
        public static void LogError(object message) { Runtime.Log("Error", message); }
    }

    public enum KeyCode
    {
        None = 0,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        H = 104
    }

    // The host's tap and key presses, true for one frame.
    public static class Input
    {
        internal static KeyCode s_key;
        internal static GameObject s_tapped;

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == s_key; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && (object)s_tapped != null; }
        public static Vector3 mousePosition { get { return Vector3.zero; } }

        internal static void EndFrame()
        {
            s_key = KeyCode.None;
            s_tapped = null;
        }
    }

    public static class Physics
    {
        // Hits the tapped object when it is active, has an enabled Collider and its layer is in the mask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            GameObject go = Input.s_tapped;
            if (go == null || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                return false;
            Collider c = go.GetComponent<Collider>();
            if (c == null || !c.enabled)
                return false;
            hitInfo.m_transform = go.transform;
            return true;
        }
    }

    public struct LayerMask
    {
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "UI": return 5;
                case "Chess": return 8;
                case "Hangar": return 9;
                default: return -1;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
