using System;
using LuaInterface;
using SLua;
using Drarario;

public class Lua_Drarario_DragEvent_TriggerEvent : LuaObject
{
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Pushes true and then the new event, two values in all.
            DragEvent.TriggerEvent triggerEvent = new DragEvent.TriggerEvent();
            pushValue(l, true);
            pushValue(l, triggerEvent);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        // The UnityEvent<GameObject> binding is registered first because it is named as the parent
        // below.
        LuaUnityEvent_UnityEngine_GameObject.reg(l);
        getTypeTable(l, "Drarario.DragEvent.TriggerEvent");
        createTypeMetatable(l, constructor, typeof(DragEvent.TriggerEvent), typeof(LuaUnityEvent_UnityEngine_GameObject));
    }
}
