// Stands in for the DebugLog_AllPlatform logging library: writes through UnityEngine.Debug.
namespace DebugLog_AllPlatform
{
    public static class DebugLog
    {
        public static void Log(object m) { UnityEngine.Debug.Log(m); }
        public static void LogWarning(object m) { UnityEngine.Debug.LogWarning(m); }
        public static void LogError(object m) { UnityEngine.Debug.LogError(m); }
    }
}
