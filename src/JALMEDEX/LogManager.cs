/*
 * Writes a message to Unity's console, as an error for ELT_Error and as a warning for any other
 * type.
 */
using UnityEngine;

namespace JALMEDEX
{
    public sealed class LogManager : Singleton<LogManager>
    {
        public enum ELogType
        {
            ELT_Warning,
            ELT_Error,
        }

        public void Log(string msg, ELogType type)
        {
            if (type == ELogType.ELT_Error)
            {
                Debug.LogError(msg);
            }
            else
            {
                Debug.LogWarning(msg);
            }
        }
    }
}
