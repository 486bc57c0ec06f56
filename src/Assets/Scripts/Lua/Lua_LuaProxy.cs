using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;

/// <summary>
/// Binding that exposes LuaProxy to Lua. Every function pushes true first as a success flag and
/// returns the number of values pushed. On an exception, error(l, e) reports to Lua instead.
/// </summary>
public class Lua_LuaProxy : LuaObject
{
    public Lua_LuaProxy()
    {
    }

    /// <summary>
    /// The attribute marks the static method for use as a native LuaCSFunction callback, so it must
    /// stay static.
    /// </summary>
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RegistUIBind(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            LuaTable p0;
            checkType(l, 2, out p0);
            self.RegistUIBind(p0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayPageAni(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Int32 p0;
            checkType(l, 2, out p0);
            var ret = self.PlayPageAni(p0);
            pushValue(l, true);
            // The result follows the success flag, so 2 counts the flag and PlayPageAni's return
            // value.
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StopPageAni(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            self.StopPageAni();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnApplicationEvent(IntPtr l)
    {
        try
        {
            // The event is static, so no instance is checked; the handler is still read from index
            // 2.
            System.Action<System.Int32, System.String> v;
            // checkDelegate reports how Lua supplied the handler: 0 replaces the whole event, 1
            // adds v and 2 removes v. Any other code leaves the event unchanged but still reports
            // success below.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                LuaProxy.OnApplicationEvent = v;
            }
            else if (op == 1)
            {
                LuaProxy.OnApplicationEvent += v;
            }
            else if (op == 2)
            {
                LuaProxy.OnApplicationEvent -= v;
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isPage(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isPage);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isPage(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.isPage = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_closeUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.closeUpdate);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_closeUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.closeUpdate = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_closeLateUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.closeLateUpdate);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_closeLateUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.closeLateUpdate = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isAvoidClickTwice(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isAvoidClickTwice);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isAvoidClickTwice(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.isAvoidClickTwice = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_avoidMillisecond(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.avoidMillisecond);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_avoidMillisecond(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // Any Int32 is accepted, including zero or negative values; the binding makes no range
            // check.
            self.avoidMillisecond = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_fields(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.fields);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_fields(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            LuaProxy.LuaField[] v;
            // The array converted from the Lua table at index 2 replaces fields outright; existing
            // entries are not merged.
            checkArray(l, 2, out v);
            self.fields = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Owner(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.Owner);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Owner(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            SLua.LuaTable v;
            checkType(l, 2, out v);
            self.Owner = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnAwake(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnAwake = v;
            }
            else if (op == 1)
            {
                // Delegate.Combine treats a null OnAwake as empty, so adding to an unset callback
                // yields just v.
                self.OnAwake = (System.Action)System.Delegate.Combine(self.OnAwake, v);
            }
            else if (op == 2)
            {
                // Delegate.Remove returns null once the last handler is gone, and returns the list
                // unchanged if v was never in it.
                self.OnAwake = (System.Action)System.Delegate.Remove(self.OnAwake, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnStart(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnStart = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake: a null list counts as empty, and
                // removing the last handler leaves null.
                self.OnStart = (System.Action)System.Delegate.Combine(self.OnStart, v);
            }
            else if (op == 2)
            {
                self.OnStart = (System.Action)System.Delegate.Remove(self.OnStart, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnEnabled(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnEnabled = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake.
                self.OnEnabled = (System.Action)System.Delegate.Combine(self.OnEnabled, v);
            }
            else if (op == 2)
            {
                self.OnEnabled = (System.Action)System.Delegate.Remove(self.OnEnabled, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnDisabled(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnDisabled = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake.
                self.OnDisabled = (System.Action)System.Delegate.Combine(self.OnDisabled, v);
            }
            else if (op == 2)
            {
                self.OnDisabled = (System.Action)System.Delegate.Remove(self.OnDisabled, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnDestroyed(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnDestroyed = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake.
                self.OnDestroyed = (System.Action)System.Delegate.Combine(self.OnDestroyed, v);
            }
            else if (op == 2)
            {
                self.OnDestroyed = (System.Action)System.Delegate.Remove(self.OnDestroyed, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnUpdate = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake; removing the last handler leaves
                // OnUpdate null.
                self.OnUpdate = (System.Action)System.Delegate.Combine(self.OnUpdate, v);
            }
            else if (op == 2)
            {
                self.OnUpdate = (System.Action)System.Delegate.Remove(self.OnUpdate, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnLateUpdate(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnLateUpdate = v;
            }
            else if (op == 1)
            {
                // Same Combine and Remove rules as OnAwake; removing the last handler leaves
                // OnLateUpdate null.
                self.OnLateUpdate = (System.Action)System.Delegate.Combine(self.OnLateUpdate, v);
            }
            else if (op == 2)
            {
                self.OnLateUpdate = (System.Action)System.Delegate.Remove(self.OnLateUpdate, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnEvented(IntPtr l)
    {
        try
        {
            LuaProxy self = (LuaProxy)checkSelf(l);
            System.Action<System.Int32, System.String> v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.OnEvented = v;
            }
            else if (op == 1)
            {
                // Combine and Remove return Delegate, so the result is cast back to the
                // two-argument Action. Combine throws on mismatched delegate types, and error then
                // reports that to Lua.
                self.OnEvented = (System.Action<System.Int32, System.String>)System.Delegate.Combine(self.OnEvented, v);
            }
            else if (op == 2)
            {
                self.OnEvented = (System.Action<System.Int32, System.String>)System.Delegate.Remove(self.OnEvented, v);
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        // Every addMember call must sit between getTypeTable and createTypeMetatable. The
        // MonoBehaviour parent lets Lua reach inherited members.
        getTypeTable(l, "LuaProxy");
        addMember(l, RegistUIBind);
        addMember(l, PlayPageAni);
        addMember(l, StopPageAni);
        // OnApplicationEvent has no getter and is registered as static (false flag), so Lua can
        // assign, add or remove handlers but never read the current list.
        addMember(l, "OnApplicationEvent", null, set_OnApplicationEvent, false);
        // The trailing true marks instance members, which are read through checkSelf on a LuaProxy
        // object.
        addMember(l, "isPage", get_isPage, set_isPage, true);
        addMember(l, "closeUpdate", get_closeUpdate, set_closeUpdate, true);
        addMember(l, "closeLateUpdate", get_closeLateUpdate, set_closeLateUpdate, true);
        addMember(l, "isAvoidClickTwice", get_isAvoidClickTwice, set_isAvoidClickTwice, true);
        addMember(l, "avoidMillisecond", get_avoidMillisecond, set_avoidMillisecond, true);
        addMember(l, "fields", get_fields, set_fields, true);
        addMember(l, "Owner", get_Owner, set_Owner, true);
        // The lifecycle callbacks also have no getter: from Lua they are write-only and change
        // only through the op codes handled in their setters.
        addMember(l, "OnAwake", null, set_OnAwake, true);
        addMember(l, "OnStart", null, set_OnStart, true);
        addMember(l, "OnEnabled", null, set_OnEnabled, true);
        addMember(l, "OnDisabled", null, set_OnDisabled, true);
        addMember(l, "OnDestroyed", null, set_OnDestroyed, true);
        addMember(l, "OnUpdate", null, set_OnUpdate, true);
        addMember(l, "OnLateUpdate", null, set_OnLateUpdate, true);
        addMember(l, "OnEvented", null, set_OnEvented, true);
        createTypeMetatable(l, null, typeof(LuaProxy), typeof(UnityEngine.MonoBehaviour));
    }
}
