// Stand-in for the SLua runtime (LuaInterface: LuaDLL, LuaTypes, LuaCSFunction, SluaMonoPInvokeCallback): not SLua's code;
// written from the callers in src/. The calls go to the Lua 5.4 native library that the KeraLua package ships (lua54).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public class SluaMonoPInvokeCallbackAttribute : Attribute
    {
        public SluaMonoPInvokeCallbackAttribute(Type type) { }
    }

    // Only luaL_checktype, lua_gettop, lua_isnil, lua_isuserdata, lua_pop, lua_pushstring and lua_settop are called by src/;
    // the rest serve the runtime. Nothing here raises a Lua error: luaL_checktype throws a C# exception instead.
    public static class LuaDLL
    {
        const string LIB = "lua54";
        public const int LUA_REGISTRYINDEX = (int)KeraLua.LuaRegistry.Index;
        public const int LUA_MULTRET = -1;

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_close(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr l, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isnumber(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr l, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_toboolean(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tolstring(IntPtr l, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern UIntPtr lua_rawlen(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr l, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr l, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushboolean(IntPtr l, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr l, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawget(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawgeti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr l, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr size, string name, string mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr l, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr l, int t, int r);

        public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
        /// <summary>
        /// Lua's own lua_isnil is true only for LUA_TNIL, so it gives false for an index with no
        /// value, where this stub gives true.
        /// </summary>
        public static bool lua_isnil(IntPtr l, int idx) { return lua_type(l, idx) <= 0; } // none counts as nil: optional arguments
        public static int lua_isuserdata(IntPtr l, int idx) { int t = lua_type(l, idx); return t == 7 || t == 2 ? 1 : 0; }
        public static void lua_insert(IntPtr l, int idx) { lua_rotate(l, idx, 1); }
        public static void lua_remove(IntPtr l, int idx) { lua_rotate(l, idx, -1); lua_pop(l, 1); }
        public static int lua_absindex(IntPtr l, int idx) { return idx < 0 && idx > LUA_REGISTRYINDEX ? lua_gettop(l) + idx + 1 : idx; }
        public static int lua_pcall(IntPtr l, int nargs, int nresults, int errfunc) { return lua_pcallk(l, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero); }
        public static void lua_pushcfunction(IntPtr l, IntPtr fn) { lua_pushcclosure(l, fn, 0); }

        public static void lua_pushstring(IntPtr l, string s)
        {
            if (s == null) { lua_pushnil(l); return; }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(l, b, (UIntPtr)b.Length);
        }

        public static void lua_pushbytes(IntPtr l, byte[] b) { lua_pushlstring(l, b, (UIntPtr)b.Length); }

        // The bytes of a string (or number, converted on a copy so that a key under lua_next keeps its type).
        public static byte[] lua_tobytes(IntPtr l, int idx)
        {
            int t = lua_type(l, idx);
            if (t != (int)LuaTypes.LUA_TSTRING && t != (int)LuaTypes.LUA_TNUMBER) return null;
            lua_pushvalue(l, idx);
            IntPtr p = lua_tolstring(l, -1, out UIntPtr len);
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            lua_pop(l, 1);
            return b;
        }

        public static string lua_tostring(IntPtr l, int idx)
        {
            byte[] b = lua_tobytes(l, idx);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static void luaL_checktype(IntPtr l, int p, LuaTypes t)
        {
            int got = lua_type(l, p);
            if (got != (int)t) throw new Exception(string.Format("arg {0}: {1} expected, got {2}", p, TypeName(t), TypeName((LuaTypes)got)));
        }

        /// <summary>
        /// A light userdata is named "lightuserdata" here, unlike Lua's lua_typename, which names
        /// it "userdata" like a full userdata.
        /// </summary>
        public static string TypeName(LuaTypes t) { return t == LuaTypes.LUA_TNONE ? "no value" : t.ToString().Substring(5).ToLowerInvariant(); }
    }
}
