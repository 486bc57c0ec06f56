using UnityEngine;

namespace Drarario
{
    /// <summary>
    /// Thin wrappers over Unity's Debug log levels. Lua output is prefixed "[Lua]", and LuaDump
    /// puts the content on a new line after the tag.
    /// </summary>
    public class Log
    {
        public static void D(string msg)
        {
            Debug.Log(msg);
        }

        public static void W(string msg)
        {
            Debug.LogWarning(msg);
        }

        public static void E(string msg)
        {
            Debug.LogError(msg);
        }

        public static void LuaDump(string tag, string content)
        {
            Debug.Log("[Lua] " + tag + "\n" + content);
        }

        public static void LuaNative(string msg)
        {
            Debug.Log("[Lua] " + msg);
        }
    }
}
