// Stand-in for the SLua runtime (SLua.LuaState, LuaTable, LuaDelegate): not SLua's code; written from the callers in src/.
// One Lua 5.4 state (KeraLua's native library) with the standard libraries, a Lua-side part that builds the class tables,
// and the C# objects that Lua holds as userdata (one userdata per object, freed on __gc).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;

namespace SLua
{
    public class LuaState : IDisposable
    {
        const int REG = LuaDLL.LUA_REGISTRYINDEX;
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly HashSet<IntPtr> closed = new HashSet<IntPtr>();
        static readonly Dictionary<Delegate, IntPtr> pointers = new Dictionary<Delegate, IntPtr>(); // keeps the delegates alive
        static readonly LuaCSFunction gcFunction = CollectObject, toStringFunction = ObjectToString, printFunction = Print;

        // The Lua side: C# functions are wrapped so that (false, message) becomes a Lua error raised in Lua.
        const string Boot = @"
local gc, tostr, csprint = ...
local G, rawget, rawset, setmetatable, error, tostring, select = _G, rawget, rawset, setmetatable, error, tostring, select
local H, infos, bytype = {}, {}, {}
H.cache = setmetatable({}, {__mode = 'v'})
H.fnmap = setmetatable({}, {__mode = 'k'})
H.defaultmt = {__gc = gc, __tostring = tostr, __name = 'object'}
function H.traceback(msg) if type(msg) == 'string' then return debug.traceback(msg, 2) end return msg end
G.print = function(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  csprint(table.concat(t, '\t'))
end
local function ret(ok, ...)
  if ok then return ... end
  error((...), 2)
end
local function wrap(f)
  if f == nil then return nil end
  return function(...) return ret(f(...)) end
end
local function path(name)
  local t = G
  for part in name:gmatch('[^%.]+') do
    local n = rawget(t, part)
    if n == nil then n = {}; rawset(t, part, n) end
    t = n
  end
  return t
end
local function lookup(info, k, f1, f2)
  local p, ps, i = info, info.parents, 0
  while true do
    if p then
      local v = p[f1][k]
      if v ~= nil then return v, false end
      v = p[f2][k]
      if v ~= nil then return v, true end
    end
    i = i + 1
    if ps[i] == nil then return nil end
    p = bytype[ps[i]]
  end
end
function H.typetable(name)
  local info = infos[name]
  if not info then
    info = {name = name, cls = path(name), statics = {}, methods = {}, get = {}, set = {}, sget = {}, sset = {}, parents = {}, mt = {}}
    infos[name] = info
  end
  return info
end
H.enumtable = path
function H.method(info, name, static, f)
  f = wrap(f)
  if static then info.statics[name] = f; rawset(info.cls, name, f) else info.methods[name] = f end
end
function H.prop(info, name, get, set, inst)
  if inst then info.get[name], info.set[name] = wrap(get), wrap(set)
  else info.sget[name], info.sset[name] = wrap(get), wrap(set) end
end
function H.finish(info, ctor, key, ...)
  local name, mt = info.name, info.mt
  info.parents = {...}
  bytype[key] = info
  mt.__name, mt.__gc, mt.__tostring = name, gc, tostr
  mt.__index = function(self, k)
    local v, isget = lookup(info, k, 'methods', 'get')
    if isget then return v(self) end
    return v
  end
  mt.__newindex = function(self, k, v)
    local s, isget = lookup(info, k, 'set', 'get')
    if s and not isget then return s(self, v) end
    error(isget and ('property ' .. tostring(k) .. ' of ' .. name .. ' is read-only') or ('no member ' .. tostring(k) .. ' in ' .. name), 2)
  end
  ctor = wrap(ctor)
  setmetatable(info.cls, {
    __index = function(t, k)
      local v, isget = lookup(info, k, 'statics', 'sget')
      if isget then return v(t) end
      if v == nil then v = lookup(info, k, 'methods', 'methods') end
      return v
    end,
    __newindex = function(t, k, v)
      local s, isget = lookup(info, k, 'sset', 'sget')
      if s and not isget then return s(t, v) end
      if isget then error('property ' .. tostring(k) .. ' of ' .. name .. ' is read-only', 2) end
      rawset(t, k, v)
    end,
    __call = ctor and function(t, ...) return ctor(t, ...) end,
  })
  return mt
end
return H
";

        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> typeMetatables = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> metatableOf = new Dictionary<Type, int>();
        readonly Dictionary<int, WeakReference<LuaDelegate>> delegates = new Dictionary<int, WeakReference<LuaDelegate>>();
        readonly ConcurrentQueue<(int, bool)> released = new ConcurrentQueue<(int, bool)>(); // refs let go by finalizers
        readonly int helpers, cache, fnmap, traceback, defaultMetatable;
        int nextId;

        public IntPtr L { get; private set; }

        public LuaState()
        {
            IntPtr l = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(l);
            L = l;
            lock (states)
            {
                states[l] = this;
                closed.Remove(l);
            }
            byte[] code = Encoding.UTF8.GetBytes(Boot);
            if (LuaDLL.luaL_loadbufferx(l, code, (UIntPtr)code.Length, "=slua", "t") != 0) throw new Exception(LuaDLL.lua_tostring(l, -1));
            LuaDLL.lua_pushcfunction(l, FunctionPointer(gcFunction));
            LuaDLL.lua_pushcfunction(l, FunctionPointer(toStringFunction));
            LuaDLL.lua_pushcfunction(l, FunctionPointer(printFunction));
            if (LuaDLL.lua_pcall(l, 3, 1, 0) != 0) throw new Exception(LuaDLL.lua_tostring(l, -1));
            helpers = LuaDLL.luaL_ref(l, REG);
            cache = HelperRef(l, "cache");
            fnmap = HelperRef(l, "fnmap");
            traceback = HelperRef(l, "traceback");
            defaultMetatable = HelperRef(l, "defaultmt");
            UnityTypes.Open(l);
        }

        public static LuaState get(IntPtr l)
        {
            lock (states)
            {
                if (states.TryGetValue(l, out LuaState s)) return s;
                if (closed.Contains(l) || l == IntPtr.Zero) return null;
            }
            LuaDLL.lua_rawgeti(l, REG, 1); // LUA_RIDX_MAINTHREAD: a coroutine finds its state's main thread
            IntPtr main = LuaDLL.lua_tothread(l, -1);
            LuaDLL.lua_pop(l, 1);
            lock (states) return states.TryGetValue(main, out LuaState s) ? s : null;
        }

        // Runs a chunk; returns its first result (or null). A Lua error becomes an Exception with the Lua message.
        public object doString(string code)
        {
            IntPtr l = L;
            if (l == IntPtr.Zero) throw new Exception("the Lua state is closed");
            int top = LuaDLL.lua_gettop(l);
            int errfunc = LuaObject.pushTry(l);
            byte[] b = Encoding.UTF8.GetBytes(code);
            int status = LuaDLL.luaL_loadbufferx(l, b, (UIntPtr)b.Length, code.Length > 60 ? code.Substring(0, 60) : code, null);
            if (status == 0) status = LuaDLL.lua_pcall(l, 0, LuaDLL.LUA_MULTRET, errfunc);
            try
            {
                if (status != 0) throw new Exception(LuaDLL.lua_tostring(l, -1) ?? "error object is a " + LuaDLL.TypeName((LuaTypes)LuaDLL.lua_type(l, -1)));
                return LuaDLL.lua_gettop(l) > errfunc ? LuaObject.ToCs(l, errfunc + 1, typeof(object)) : null;
            }
            finally
            {
                LuaDLL.lua_settop(l, top);
            }
        }

        public void Dispose()
        {
            IntPtr l = L;
            if (l == IntPtr.Zero) return;
            LuaDLL.lua_close(l);
            L = IntPtr.Zero;
            lock (states)
            {
                states.Remove(l);
                closed.Add(l);
            }
            objects.Clear();
            ids.Clear();
            delegates.Clear();
        }

        internal static string TypeKey(Type t) { return t.FullName ?? t.Name; }

        internal static IntPtr FunctionPointer(LuaCSFunction f)
        {
            lock (pointers)
            {
                if (!pointers.TryGetValue(f, out IntPtr p)) pointers[f] = p = Marshal.GetFunctionPointerForDelegate(f);
                return p;
            }
        }

        int HelperRef(IntPtr l, string name)
        {
            LuaDLL.lua_rawgeti(l, REG, helpers);
            LuaDLL.lua_pushstring(l, name);
            LuaDLL.lua_rawget(l, -2);
            int r = LuaDLL.luaL_ref(l, REG);
            LuaDLL.lua_pop(l, 1);
            return r;
        }

        // Calls helper `name` of the Lua side with the nargs values on top of the stack; leaves nres results.
        internal void CallHelper(IntPtr l, string name, int nargs, int nres)
        {
            LuaDLL.lua_rawgeti(l, REG, helpers);
            LuaDLL.lua_pushstring(l, name);
            LuaDLL.lua_rawget(l, -2);
            LuaDLL.lua_remove(l, -2);
            LuaDLL.lua_insert(l, -nargs - 1);
            if (LuaDLL.lua_pcall(l, nargs, nres, 0) != 0)
            {
                string msg = LuaDLL.lua_tostring(l, -1);
                LuaDLL.lua_pop(l, 1);
                throw new Exception(msg);
            }
        }

        internal void PushTraceback(IntPtr l) { LuaDLL.lua_rawgeti(l, REG, traceback); }

        // The metatable returned by the "finish" helper (on top) becomes the one of type t's instances.
        internal void SetTypeMetatable(IntPtr l, Type t)
        {
            if (typeMetatables.ContainsKey(t)) LuaDLL.lua_pop(l, 1); // registered again: the same table
            else typeMetatables[t] = LuaDLL.luaL_ref(l, REG);
            metatableOf.Clear();
        }

        internal bool IsRegistered(Type t) { return typeMetatables.ContainsKey(t); }

        // Instances of a type without a registration of its own take the nearest registered base type's metatable
        // (an engine class is registered by reflection when reached).
        int MetatableOf(IntPtr l, Type type)
        {
            if (metatableOf.TryGetValue(type, out int r)) return r;
            r = defaultMetatable;
            for (Type t = type; t != null; t = t.BaseType)
            {
                UnityTypes.Ensure(l, t);
                if (typeMetatables.TryGetValue(t, out int mt)) { r = mt; break; }
            }
            return metatableOf[type] = r;
        }

        internal void PushObject(IntPtr l, object o)
        {
            if (ids.TryGetValue(o, out int id))
            {
                LuaDLL.lua_rawgeti(l, REG, cache);
                LuaDLL.lua_rawgeti(l, -1, id);
                LuaDLL.lua_remove(l, -2);
                if (LuaDLL.lua_type(l, -1) == (int)LuaTypes.LUA_TUSERDATA) return;
                LuaDLL.lua_pop(l, 1); // collected, its __gc still to come: a new userdata with a new id
            }
            id = ++nextId;
            objects[id] = o;
            ids[o] = id;
            IntPtr ud = LuaDLL.lua_newuserdatauv(l, (UIntPtr)4, 0);
            Marshal.WriteInt32(ud, id);
            LuaDLL.lua_rawgeti(l, REG, MetatableOf(l, o.GetType()));
            LuaDLL.lua_setmetatable(l, -2);
            LuaDLL.lua_rawgeti(l, REG, cache);
            LuaDLL.lua_pushvalue(l, -2);
            LuaDLL.lua_rawseti(l, -2, id);
            LuaDLL.lua_pop(l, 1);
        }

        // The C# object of a userdata made by PushObject, else null.
        internal object ToObject(IntPtr l, int p)
        {
            if (LuaDLL.lua_type(l, p) != (int)LuaTypes.LUA_TUSERDATA || (int)LuaDLL.lua_rawlen(l, p) != 4) return null;
            return objects.TryGetValue(Marshal.ReadInt32(LuaDLL.lua_touserdata(l, p)), out object o) ? o : null;
        }

        // The same LuaDelegate for the same Lua function, as long as the C# side holds it.
        internal LuaDelegate GetDelegate(IntPtr l, int p)
        {
            p = LuaDLL.lua_absindex(l, p);
            Release(l);
            LuaDLL.lua_rawgeti(l, REG, fnmap);
            LuaDLL.lua_pushvalue(l, p);
            LuaDLL.lua_rawget(l, -2);
            if (LuaDLL.lua_isinteger(l, -1) != 0 && delegates.TryGetValue((int)LuaDLL.lua_tointegerx(l, -1, IntPtr.Zero), out var w) && w.TryGetTarget(out LuaDelegate ld))
            {
                LuaDLL.lua_pop(l, 2);
                return ld;
            }
            LuaDLL.lua_pop(l, 1);
            LuaDLL.lua_pushvalue(l, p);
            int r = LuaDLL.luaL_ref(l, REG);
            LuaDLL.lua_pushvalue(l, p);
            LuaDLL.lua_pushinteger(l, r);
            LuaDLL.lua_rawset(l, -3);
            LuaDLL.lua_pop(l, 1);
            ld = new LuaDelegate(this, r);
            delegates[r] = new WeakReference<LuaDelegate>(ld);
            return ld;
        }

        internal int NewRef(IntPtr l, int p)
        {
            Release(l);
            LuaDLL.lua_pushvalue(l, p);
            return LuaDLL.luaL_ref(l, REG);
        }

        internal void Unref(int r, bool isDelegate) { released.Enqueue((r, isDelegate)); }

        // Lets go of the registry references of the LuaTables and LuaDelegates that were disposed or collected.
        void Release(IntPtr l)
        {
            while (released.TryDequeue(out var item))
            {
                (int r, bool isDelegate) = item;
                if (L == IntPtr.Zero) continue;
                if (isDelegate)
                {
                    delegates.Remove(r);
                    LuaDLL.lua_rawgeti(l, REG, fnmap);
                    LuaDLL.lua_rawgeti(l, REG, r);
                    LuaDLL.lua_pushvalue(l, -1);
                    LuaDLL.lua_rawget(l, -3);
                    bool current = LuaDLL.lua_isinteger(l, -1) != 0 && LuaDLL.lua_tointegerx(l, -1, IntPtr.Zero) == r;
                    LuaDLL.lua_pop(l, 1);
                    if (current)
                    {
                        LuaDLL.lua_pushnil(l);
                        LuaDLL.lua_rawset(l, -3);
                    }
                    LuaDLL.lua_settop(l, -2 - (current ? 0 : 1));
                }
                LuaDLL.luaL_unref(l, REG, r);
            }
        }

        internal void ReleaseNow(int r, bool isDelegate)
        {
            Unref(r, isDelegate);
            if (L != IntPtr.Zero) Release(L);
        }

        static int CollectObject(IntPtr l)
        {
            try
            {
                LuaState s = get(l);
                IntPtr ud = LuaDLL.lua_touserdata(l, 1);
                if (s != null && ud != IntPtr.Zero && (int)LuaDLL.lua_rawlen(l, 1) == 4)
                {
                    int id = Marshal.ReadInt32(ud);
                    if (s.objects.Remove(id, out object o) && s.ids.TryGetValue(o, out int current) && current == id) s.ids.Remove(o);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        static int ObjectToString(IntPtr l)
        {
            string text = "object";
            try
            {
                object o = get(l)?.ToObject(l, 1);
                if (o != null) text = o.ToString();
            }
            catch (Exception e)
            {
                text = e.Message;
            }
            LuaDLL.lua_pushstring(l, text);
            return 1;
        }

        static int Print(IntPtr l)
        {
            try
            {
                UnityEngine.Debug.Log(LuaDLL.lua_tostring(l, 1));
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }

    public class LuaTable : IEnumerable<LuaTable.TablePair>, IDisposable
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        const int REG = LuaDLL.LUA_REGISTRYINDEX;
        readonly LuaState state;
        int reference;

        public LuaTable(LuaState state)
        {
            this.state = state;
            LuaDLL.lua_createtable(state.L, 0, 0);
            reference = state.NewRef(state.L, -1);
            LuaDLL.lua_pop(state.L, 1);
        }

        internal LuaTable(LuaState state, IntPtr l, int p)
        {
            this.state = state;
            reference = state.NewRef(l, p);
        }

        ~LuaTable()
        {
            if (reference > 0) state.Unref(reference, false);
        }

        internal void Push(IntPtr l) { LuaDLL.lua_rawgeti(l, REG, reference); }

        IntPtr Open()
        {
            IntPtr l = state.L;
            if (l == IntPtr.Zero || reference <= 0) throw new ObjectDisposedException("LuaTable");
            Push(l);
            return l;
        }

        public object this[string key]
        {
            get
            {
                IntPtr l = Open();
                LuaDLL.lua_pushstring(l, key);
                LuaDLL.lua_rawget(l, -2);
                try { return LuaObject.ToCs(l, -1, typeof(object)); }
                finally { LuaDLL.lua_pop(l, 2); }
            }
            set
            {
                IntPtr l = Open();
                LuaDLL.lua_pushstring(l, key);
                LuaObject.pushValue(l, value);
                LuaDLL.lua_rawset(l, -3);
                LuaDLL.lua_pop(l, 1);
            }
        }

        public object this[int index]
        {
            get
            {
                IntPtr l = Open();
                LuaDLL.lua_rawgeti(l, -1, index);
                try { return LuaObject.ToCs(l, -1, typeof(object)); }
                finally { LuaDLL.lua_pop(l, 2); }
            }
            set
            {
                IntPtr l = Open();
                LuaObject.pushValue(l, value);
                LuaDLL.lua_rawseti(l, -2, index);
                LuaDLL.lua_pop(l, 1);
            }
        }

        public IEnumerator<TablePair> GetEnumerator()
        {
            var pairs = new List<TablePair>();
            IntPtr l = Open();
            int top = LuaDLL.lua_gettop(l);
            try
            {
                LuaDLL.lua_pushnil(l);
                while (LuaDLL.lua_next(l, top) != 0)
                {
                    pairs.Add(new TablePair { key = LuaObject.ToCs(l, -2, typeof(object)), value = LuaObject.ToCs(l, -1, typeof(object)) });
                    LuaDLL.lua_pop(l, 1);
                }
            }
            finally
            {
                LuaDLL.lua_settop(l, top - 1);
            }
            return pairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void Dispose()
        {
            if (reference > 0) state.ReleaseNow(reference, false);
            reference = 0;
            GC.SuppressFinalize(this);
        }
    }

    // A Lua function seen from C#; the binding's delegate wrapper (d) is cached on it.
    public class LuaDelegate
    {
        const int REG = LuaDLL.LUA_REGISTRYINDEX;
        readonly LuaState state;
        readonly int reference;
        public Delegate d;

        internal LuaDelegate(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        ~LuaDelegate() { state.Unref(reference, true); }

        internal void Push(IntPtr l) { LuaDLL.lua_rawgeti(l, REG, reference); }

        // Calls the function with the nArgs values on top of the stack; results stay from errfunc + 1 on.
        // A Lua error is logged, not thrown.
        public bool pcall(int nArgs, int errfunc)
        {
            IntPtr l = state.L;
            if (l == IntPtr.Zero)
            {
                UnityEngine.Debug.LogError("Lua function called after its state was closed");
                return false;
            }
            Push(l);
            LuaDLL.lua_insert(l, -nArgs - 1);
            if (LuaDLL.lua_pcall(l, nArgs, LuaDLL.LUA_MULTRET, errfunc) != 0)
            {
                UnityEngine.Debug.LogError(LuaDLL.lua_tostring(l, -1) ?? "Lua error");
                LuaDLL.lua_pop(l, 1);
                return false;
            }
            return true;
        }
    }
}
