/*
 * Formats a message with string.Format and logs it as a Unity error.
 */
using UnityEngine;

namespace Drarario
{
    public class LogUtil
    {
        public static void LogError(string format, params object[] args)
        {
            Debug.LogError(string.Format(format, args));
        }
    }
}
