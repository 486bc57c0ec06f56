using System;
using SLua;
using LuaInterface;

/// <summary>
/// Binding that exposes MapManager to Lua. Each function pushes true first as a success flag and
/// returns how many values it pushed; exceptions go to error(l, e).
/// </summary>
public class Lua_MapManager : LuaObject
{
    public Lua_MapManager()
    {
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPosition(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            System.Int32 p0;
            checkType(l, 2, out p0);
            System.Int32 p1;
            checkType(l, 3, out p1);
            System.Single p2;
            checkType(l, 4, out p2);
            // Arguments come from indices 2 to 4 because index 1 holds self. They are read in
            // order as two Int32 values and one Single.
            var ret = self.GetPosition(p0, p1, p2);
            pushValue(l, true);
            // ret follows the success flag, and the 2 covers both values.
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_angle(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.angle);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_angle(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            // The Lua number is stored as Single, so any precision beyond float is dropped.
            self.angle = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_width(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.width);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_width(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.width = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_height(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.height);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_height(IntPtr l)
    {
        try
        {
            MapManager self = (MapManager)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.height = v;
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
        getTypeTable(l, "MapManager");
        addMember(l, GetPosition);
        // angle, width and height are instance members with both getter and setter, so Lua can
        // read and assign them on a MapManager object.
        addMember(l, "angle", get_angle, set_angle, true);
        addMember(l, "width", get_width, set_width, true);
        addMember(l, "height", get_height, set_height, true);
        // createTypeMetatable must come after every addMember call. The MonoBehaviour parent gives
        // Lua the inherited members.
        createTypeMetatable(l, null, typeof(MapManager), typeof(UnityEngine.MonoBehaviour));
    }
}
