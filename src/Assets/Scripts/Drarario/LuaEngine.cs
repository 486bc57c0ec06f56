using System;
using System.IO;

using UnityEngine;
using SLua;

namespace Drarario
{
    public class LuaEngine : GenericSingleton<LuaEngine>
    {
        public LuaState LuaState { get; private set; }

        /// <summary>
        /// Disposes any previous Lua state and builds a fresh one. Lua objects from the old state
        /// must not be used after a reset.
        /// </summary>
        public void ResetEngine()
        {
            if (LuaState != null)
            {
                LuaState.Dispose();
            }
            LuaState = new LuaState();

            // 注册所有带 LuaBinder 标记的绑定列表
            foreach (Type type in typeof(LuaEngine).Assembly.GetTypes())
            {
                if (!type.IsDefined(typeof(LuaBinderAttribute), false))
                {
                    continue;
                }
                // Each LuaBinder type needs a static, parameterless GetBindList that returns
                // Action<IntPtr>[]. Otherwise this throws.
                Action<IntPtr>[] list = (Action<IntPtr>[])type.GetMethod("GetBindList").Invoke(null, null);
                foreach (Action<IntPtr> reg in list)
                {
                    reg(LuaState.L);
                }
            }

            // 先找热更新目录, 再找包内目录
            string path = LuaPath(Application.persistentDataPath) + ";" + LuaPath(Application.streamingAssetsPath);
            LuaState.doString("package.path = [[" + path + "]]");
        }

        static string LuaPath(string root)
        {
            // Backslashes become '/' so the path is the same on every platform; e.g.
            // <root>/lua/?.lua.
            return Path.Combine(root, "lua", "?.lua").Replace('\\', '/');
        }
    }
}
