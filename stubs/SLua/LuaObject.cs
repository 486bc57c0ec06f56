// Stand-in for the SLua runtime (SLua.LuaObject and the attributes of SLua): not SLua's code; written from the callers in src/.
// Binding functions push true and their results, or false and a message (error); the Lua side of LuaState wraps every
// one of them and turns false into a Lua error there, so no Lua error ever crosses C# frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LuaInterface;
using UnityEngine;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class DoNotToLuaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        /// <summary>
        /// The order argument is dropped in this stub, while SLua's LuaBinderAttribute keeps it in
        /// a public order field.
        /// </summary>
        public LuaBinderAttribute(int order) { }
    }

    public class LuaObject
    {
        const int REG = LuaDLL.LUA_REGISTRYINDEX;
        static readonly Dictionary<Type, MethodInfo> converters = new Dictionary<Type, MethodInfo>();

        // ---- registration: getTypeTable/getEnumTable push a table that createTypeMetatable / the caller's lua_pop removes
        public static void getTypeTable(IntPtr l, string name)
        {
            LuaDLL.lua_pushstring(l, name);
            State(l).CallHelper(l, "typetable", 1, 1);
        }

        public static void getEnumTable(IntPtr l, string name)
        {
            LuaDLL.lua_pushstring(l, name);
            State(l).CallHelper(l, "enumtable", 1, 1);
        }

        // A method: "Foo_s" is the static Foo, any other name an instance method.
        public static void addMember(IntPtr l, LuaCSFunction f)
        {
            string name = f.Method.Name;
            bool isStatic = name.EndsWith("_s");
            LuaDLL.lua_pushvalue(l, -1);
            LuaDLL.lua_pushstring(l, isStatic ? name.Substring(0, name.Length - 2) : name);
            LuaDLL.lua_pushboolean(l, isStatic ? 1 : 0);
            PushFunction(l, f);
            State(l).CallHelper(l, "method", 4, 0);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            LuaDLL.lua_pushvalue(l, -1);
            LuaDLL.lua_pushstring(l, name);
            PushFunction(l, get);
            PushFunction(l, set);
            LuaDLL.lua_pushboolean(l, instance ? 1 : 0);
            State(l).CallHelper(l, "prop", 5, 0);
        }

        public static void addMember(IntPtr l, int v, string name)
        {
            LuaDLL.lua_pushstring(l, name);
            LuaDLL.lua_pushinteger(l, v);
            LuaDLL.lua_rawset(l, -3);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction ctor, Type self, Type parent = null)
        {
            UnityTypes.Ensure(l, parent); // the engine classes in the parent chains: by reflection
            UnityTypes.Ensure(l, self.BaseType);
            var keys = new List<string>();
            for (Type t = parent; t != null; t = t.BaseType) keys.Add(LuaState.TypeKey(t));
            for (Type t = self.BaseType; t != null; t = t.BaseType) keys.Add(LuaState.TypeKey(t));
            LuaDLL.lua_pushvalue(l, -1);
            PushFunction(l, ctor);
            LuaDLL.lua_pushstring(l, LuaState.TypeKey(self));
            foreach (string k in keys) LuaDLL.lua_pushstring(l, k);
            LuaState s = State(l);
            s.CallHelper(l, "finish", 3 + keys.Count, 1);
            s.SetTypeMetatable(l, self);
            LuaDLL.lua_pop(l, 1);
        }

        static void PushFunction(IntPtr l, LuaCSFunction f)
        {
            if (f == null) LuaDLL.lua_pushnil(l);
            else LuaDLL.lua_pushcfunction(l, LuaState.FunctionPointer(f));
        }

        static LuaState State(IntPtr l)
        {
            LuaState s = LuaState.get(l);
            if (s == null) throw new Exception("the Lua state is closed");
            return s;
        }

        // ---- results
        public static int error(IntPtr l, Exception e)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            LuaDLL.lua_pushboolean(l, 0);
            LuaDLL.lua_pushstring(l, e.Message);
            return 2;
        }

        public static void pushEnum(IntPtr l, int e) { LuaDLL.lua_pushinteger(l, e); }
        public static void pushValue(IntPtr l, bool b) { LuaDLL.lua_pushboolean(l, b ? 1 : 0); }
        public static void pushValue(IntPtr l, int i) { LuaDLL.lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, long i) { LuaDLL.lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, double d) { LuaDLL.lua_pushnumber(l, d); }
        public static void pushValue(IntPtr l, string s) { LuaDLL.lua_pushstring(l, s); }
        // Engine objects convert to bool implicitly: without this overload they would pick pushValue(bool).
        public static void pushValue(IntPtr l, UnityEngine.Object o) { pushValue(l, (object)o); }

        public static void pushValue(IntPtr l, object o)
        {
            switch (o)
            {
                case null: LuaDLL.lua_pushnil(l); return;
                case UnityEngine.Object uo when uo == null: LuaDLL.lua_pushnil(l); return; // a destroyed engine object
                case bool b: pushValue(l, b); return;
                case string s: LuaDLL.lua_pushstring(l, s); return;
                case Enum e: LuaDLL.lua_pushinteger(l, Convert.ToInt64(e)); return;
                case float or double or decimal: LuaDLL.lua_pushnumber(l, Convert.ToDouble(o)); return;
                case ulong u: LuaDLL.lua_pushinteger(l, unchecked((long)u)); return;
                case char c: LuaDLL.lua_pushinteger(l, c); return;
                case IConvertible when o.GetType().IsPrimitive: LuaDLL.lua_pushinteger(l, Convert.ToInt64(o)); return;
                case LuaTable t: t.Push(l); return;
                case LuaDelegate d: d.Push(l); return;
                case byte[] bytes: LuaDLL.lua_pushbytes(l, bytes); return;
                case Vector2 v: PushFields(l, "x", v.x, "y", v.y); return;
                case Vector3 v: PushFields(l, "x", v.x, "y", v.y, "z", v.z); return;
                case Vector4 v: PushFields(l, "x", v.x, "y", v.y, "z", v.z, "w", v.w); return;
                case Quaternion q: PushFields(l, "x", q.x, "y", q.y, "z", q.z, "w", q.w); return;
                case Color c: PushFields(l, "r", c.r, "g", c.g, "b", c.b, "a", c.a); return;
                case Array a:
                    LuaDLL.lua_createtable(l, a.Length, 0);
                    for (int i = 0; i < a.Length; i++)
                    {
                        pushValue(l, a.GetValue(i));
                        LuaDLL.lua_rawseti(l, -2, i + 1);
                    }
                    return;
            }
            State(l).PushObject(l, o);
        }

        static void PushFields(IntPtr l, params object[] kv)
        {
            LuaDLL.lua_createtable(l, 0, kv.Length / 2);
            for (int i = 0; i < kv.Length; i += 2)
            {
                LuaDLL.lua_pushstring(l, (string)kv[i]);
                LuaDLL.lua_pushnumber(l, (float)kv[i + 1]);
                LuaDLL.lua_rawset(l, -3);
            }
        }

        // ---- arguments
        public static object checkSelf(IntPtr l)
        {
            object o = State(l).ToObject(l, 1);
            if (o == null) throw new Exception("arg 1 expects self (call with ':'), got " + LuaTypeName(l, 1));
            return o;
        }

        public static T checkSelf<T>(IntPtr l) { return (T)checkSelf(l); }
        public static object checkObj(IntPtr l, int p) { return ToCs(l, p, typeof(object)); }
        public static bool checkType<T>(IntPtr l, int p, out T v) { v = (T)ToCs(l, p, typeof(T)); return true; }
        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct { v = (T)ToCs(l, p, typeof(T)); return true; }
        public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct { v = (T)ToCs(l, p, typeof(T)); return true; }
        public static bool checkArray<T>(IntPtr l, int p, out T[] v) { v = (T[])ToCs(l, p, typeof(T[])); return true; }

        public static bool matchType(IntPtr l, int total, int from, params Type[] types)
        {
            if (total - from + 1 != types.Length) return false;
            for (int i = 0; i < types.Length; i++)
            {
                if (!Matches(l, from + i, types[i])) return false;
            }
            return true;
        }

        static bool Matches(IntPtr l, int p, Type t)
        {
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool) || t == typeof(object);
                case LuaTypes.LUA_TNUMBER: return t.IsPrimitive && t != typeof(bool) || t.IsEnum || t == typeof(object);
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]) || t == typeof(object);
                case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || t.IsArray || IsTableValue(t) || t == typeof(object);
                case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaDelegate) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
                case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(State(l).ToObject(l, p));
            }
            return false;
        }

        static bool IsTableValue(Type t)
        {
            return t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
        }

        // The value at p as a C# value of type t; throws (never a Lua error) when it cannot be one.
        internal static object ToCs(IntPtr l, int p, Type t)
        {
            var lt = (LuaTypes)LuaDLL.lua_type(l, p);
            if (t == typeof(object)) return ToObject(l, p, lt);
            if (lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TNONE)
            {
                if (t == typeof(bool)) return false;
                if (!t.IsValueType || Nullable.GetUnderlyingType(t) != null) return null;
            }
            else
            {
                t = Nullable.GetUnderlyingType(t) ?? t;
                if (t == typeof(bool)) return LuaDLL.lua_toboolean(l, p) != 0;
                if (t == typeof(string) && (lt == LuaTypes.LUA_TSTRING || lt == LuaTypes.LUA_TNUMBER)) return LuaDLL.lua_tostring(l, p);
                if (t == typeof(Type) && lt == LuaTypes.LUA_TSTRING) return UnityTypes.FindType(LuaDLL.lua_tostring(l, p));
                if ((t.IsPrimitive || t.IsEnum || t == typeof(decimal)) && LuaDLL.lua_isnumber(l, p) != 0)
                {
                    if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return Convert.ChangeType(LuaDLL.lua_tonumberx(l, p, IntPtr.Zero), t);
                    long n = LuaDLL.lua_isinteger(l, p) != 0 ? LuaDLL.lua_tointegerx(l, p, IntPtr.Zero) : (long)LuaDLL.lua_tonumberx(l, p, IntPtr.Zero);
                    return t.IsEnum ? Enum.ToObject(t, n) : Convert.ChangeType(n, t);
                }
                if (t == typeof(byte[]) && lt == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(l, p);
                if (t == typeof(LuaTable) && lt == LuaTypes.LUA_TTABLE) return new LuaTable(State(l), l, p);
                if (t == typeof(LuaDelegate) && lt == LuaTypes.LUA_TFUNCTION) return State(l).GetDelegate(l, p);
                if (lt == LuaTypes.LUA_TFUNCTION && Converter(t) is MethodInfo convert)
                {
                    var args = new object[] { l, p, null };
                    convert.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return args[2];
                }
                if (lt == LuaTypes.LUA_TTABLE)
                {
                    if (t == typeof(Vector2)) return new Vector2(Field(l, p, "x", 0), Field(l, p, "y", 0));
                    if (t == typeof(Vector3)) return new Vector3(Field(l, p, "x", 0), Field(l, p, "y", 0), Field(l, p, "z", 0));
                    if (t == typeof(Vector4)) return new Vector4(Field(l, p, "x", 0), Field(l, p, "y", 0), Field(l, p, "z", 0), Field(l, p, "w", 0));
                    if (t == typeof(Quaternion)) return new Quaternion(Field(l, p, "x", 0), Field(l, p, "y", 0), Field(l, p, "z", 0), Field(l, p, "w", 0));
                    if (t == typeof(Color)) return new Color(Field(l, p, "r", 0), Field(l, p, "g", 0), Field(l, p, "b", 0), Field(l, p, "a", 1));
                    if (t.IsArray)
                    {
                        p = LuaDLL.lua_absindex(l, p);
                        var a = Array.CreateInstance(t.GetElementType(), (int)LuaDLL.lua_rawlen(l, p));
                        for (int i = 0; i < a.Length; i++)
                        {
                            LuaDLL.lua_rawgeti(l, p, i + 1);
                            try { a.SetValue(ToCs(l, -1, t.GetElementType()), i); }
                            finally { LuaDLL.lua_pop(l, 1); }
                        }
                        return a;
                    }
                }
                if (lt == LuaTypes.LUA_TUSERDATA)
                {
                    object o = State(l).ToObject(l, p);
                    if (t.IsInstanceOfType(o)) return o;
                }
            }
            throw new Exception(string.Format("arg {0} expects {1}, got {2}", p, t.Name, LuaTypeName(l, p)));
        }

        // SLua's generated converter of a Lua function to the delegate type t (LuaDelegation.checkDelegate(l, p, out t)), if the game has one.
        static MethodInfo Converter(Type t)
        {
            lock (converters)
            {
                if (converters.TryGetValue(t, out MethodInfo m)) return m;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    MethodInfo[] ms = a.GetType("SLua.LuaDelegation")?.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                    m = ms?.FirstOrDefault(c => c.Name == "checkDelegate" && c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.GetElementType() == t) ?? m;
                }
                return converters[t] = m;
            }
        }

        static object ToObject(IntPtr l, int p, LuaTypes lt)
        {
            switch (lt)
            {
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(l, p) != 0;
                case LuaTypes.LUA_TNUMBER:
                    if (LuaDLL.lua_isinteger(l, p) != 0) return LuaDLL.lua_tointegerx(l, p, IntPtr.Zero);
                    return LuaDLL.lua_tonumberx(l, p, IntPtr.Zero);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(l, p);
                case LuaTypes.LUA_TTABLE: return new LuaTable(State(l), l, p);
                case LuaTypes.LUA_TFUNCTION: return State(l).GetDelegate(l, p);
                case LuaTypes.LUA_TUSERDATA: return State(l).ToObject(l, p);
            }
            return null;
        }

        static float Field(IntPtr l, int p, string name, float missing)
        {
            p = LuaDLL.lua_absindex(l, p);
            LuaDLL.lua_pushstring(l, name);
            LuaDLL.lua_rawget(l, p);
            float v = LuaDLL.lua_isnumber(l, -1) != 0 ? (float)LuaDLL.lua_tonumberx(l, -1, IntPtr.Zero) : missing;
            LuaDLL.lua_pop(l, 1);
            return v;
        }

        static string LuaTypeName(IntPtr l, int p) { return LuaDLL.TypeName((LuaTypes)LuaDLL.lua_type(l, p)); }

        // ---- delegates: a plain function means assign (0); {"+=", f} adds (1), {"-=", f} removes (2). The function is left on top.
        public static int extractFunction(IntPtr l, int p)
        {
            p = LuaDLL.lua_absindex(l, p);
            switch ((LuaTypes)LuaDLL.lua_type(l, p))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    LuaDLL.lua_pushnil(l);
                    return 0;
                case LuaTypes.LUA_TFUNCTION:
                case LuaTypes.LUA_TUSERDATA:
                    LuaDLL.lua_pushvalue(l, p);
                    return 0;
                case LuaTypes.LUA_TTABLE:
                    LuaDLL.lua_rawgeti(l, p, 1);
                    string op = LuaDLL.lua_type(l, -1) == (int)LuaTypes.LUA_TSTRING ? LuaDLL.lua_tostring(l, -1) : null;
                    LuaDLL.lua_pop(l, 1);
                    LuaDLL.lua_rawgeti(l, p, 2);
                    if (LuaDLL.lua_type(l, -1) == (int)LuaTypes.LUA_TFUNCTION && (op == "+=" || op == "-="))
                    {
                        return op == "+=" ? 1 : 2;
                    }
                    LuaDLL.lua_pop(l, 1);
                    break;
            }
            throw new Exception(string.Format("arg {0} expects a function or {{\"+=\"/\"-=\", function}}, got {1}", p, LuaTypeName(l, p)));
        }

        // Pushes the error handler for LuaDelegate.pcall (message with traceback); returns its index.
        public static int pushTry(IntPtr l)
        {
            State(l).PushTraceback(l);
            return LuaDLL.lua_gettop(l);
        }
    }
}
