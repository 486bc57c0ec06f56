using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_AppManager : LuaObject
{
    public Lua_Drarario_AppManager()
    {
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Reload(IntPtr l)
    {
        try
        {
            Drarario.AppManager self = (Drarario.AppManager)checkSelf(l);
            System.Boolean p0;
            // Index 1 holds self, so the Reload argument is read from index 2.
            checkType(l, 2, out p0);
            self.Reload(p0);
            // The leading true is the success flag; returning 1 means no value follows it.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, Drarario.AppManager.Instance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Drarario.AppManager");
        addMember(l, Reload);
        // Instance has no setter and is registered as static (false flag), so Lua reads it from
        // the type table and cannot assign it.
        addMember(l, "Instance", get_Instance, null, false);
        createTypeMetatable(l, null, typeof(Drarario.AppManager), typeof(UnityEngine.MonoBehaviour));
    }
}
