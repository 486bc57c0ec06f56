using System;
using LuaInterface;
using SLua;
using UnityEngine;
using Drarario;

/// <summary>
/// Lua binding for GUIBuilding. Each call pushes true on success.
/// </summary>
public class Lua_Drarario_GUIBuilding : LuaObject
{
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Play(IntPtr l)
    {
        try
        {
            GUIBuilding self = (GUIBuilding)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            int times;
            // times <= 0 plays forever, and the end callback then never fires.
            checkType(l, 3, out times);
            Action<string> endcall;
            // The end callback is argument 4 and receives the animation name.
            LuaDelegation.checkDelegate(l, 4, out endcall);
            self.Play(name, times, endcall);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayOnce(IntPtr l)
    {
        try
        {
            GUIBuilding self = (GUIBuilding)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            Action<string> endcall;
            // For PlayOnce the callback is argument 3.
            LuaDelegation.checkDelegate(l, 3, out endcall);
            self.PlayOnce(name, endcall);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PlayForever(IntPtr l)
    {
        try
        {
            GUIBuilding self = (GUIBuilding)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            // Takes no callback and loops until Stop or another Play.
            self.PlayForever(name);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Stop(IntPtr l)
    {
        try
        {
            GUIBuilding self = (GUIBuilding)checkSelf(l);
            // Stopping skips the end callback.
            self.Stop();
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
        getTypeTable(l, "Drarario.GUIBuilding");
        addMember(l, Play);
        addMember(l, PlayOnce);
        addMember(l, PlayForever);
        addMember(l, Stop);
        // There is no constructor, because the component comes from a GameObject.
        createTypeMetatable(l, null, typeof(GUIBuilding), typeof(MonoBehaviour));
    }
}
