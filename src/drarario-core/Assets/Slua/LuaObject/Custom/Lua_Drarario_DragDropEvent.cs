using System;
using LuaInterface;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using Drarario;

/// <summary>
/// Lua binding for DragDropEvent. Every function pushes true first to signal success, then any
/// results, and returns how many values it pushed. Exceptions become Lua errors through error.
/// </summary>
public class Lua_Drarario_DragDropEvent : LuaObject
{
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnPointerDown(IntPtr l)
    {
        try
        {
            // Argument 1 is the component and argument 2 is the event data.
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            PointerEventData eventData;
            checkType<PointerEventData>(l, 2, out eventData);
            // Calls the handler directly, so the drag-enabled check still applies.
            self.OnPointerDown(eventData);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnBeginDrag(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            PointerEventData eventData;
            checkType<PointerEventData>(l, 2, out eventData);
            self.OnBeginDrag(eventData);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnDrag(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            PointerEventData eventData;
            checkType<PointerEventData>(l, 2, out eventData);
            self.OnDrag(eventData);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnEndDrag(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            PointerEventData eventData;
            checkType<PointerEventData>(l, 2, out eventData);
            self.OnEndDrag(eventData);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnPointerClick(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            PointerEventData eventData;
            checkType<PointerEventData>(l, 2, out eventData);
            // A click is forwarded even while drag is disabled.
            self.OnPointerClick(eventData);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetEnableDrag(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            bool value;
            // false blocks pointer-down and drag events until this is set back to true.
            checkType(l, 2, out value);
            self.SetEnableDrag(value);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_pointDownListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            // op selects the Lua operation: 0 replaces the listener, 1 adds it and 2 removes it.
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.pointDownListener = listener;
                    break;
                case 1:
                    self.pointDownListener += listener;
                    break;
                case 2:
                    // Removing a listener that was never added leaves the delegate unchanged.
                    self.pointDownListener -= listener;
                    break;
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
    public static int set_beginDragListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.beginDragListener = listener;
                    break;
                case 1:
                    self.beginDragListener += listener;
                    break;
                case 2:
                    self.beginDragListener -= listener;
                    break;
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
    public static int set_dragListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject, Vector2> listener;
            // This listener takes the object and the pointer delta.
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.dragListener = listener;
                    break;
                case 1:
                    self.dragListener += listener;
                    break;
                case 2:
                    self.dragListener -= listener;
                    break;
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
    public static int set_endDragListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.endDragListener = listener;
                    break;
                case 1:
                    self.endDragListener += listener;
                    break;
                case 2:
                    self.endDragListener -= listener;
                    break;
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
    public static int set_clickListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.clickListener = listener;
                    break;
                case 1:
                    self.clickListener += listener;
                    break;
                case 2:
                    self.clickListener -= listener;
                    break;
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
    public static int set_triggerEnterListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            // Uses the same op rule as pointDownListener.
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.triggerEnterListener = listener;
                    break;
                case 1:
                    self.triggerEnterListener += listener;
                    break;
                case 2:
                    self.triggerEnterListener -= listener;
                    break;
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
    public static int set_triggerStayListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.triggerStayListener = listener;
                    break;
                case 1:
                    self.triggerStayListener += listener;
                    break;
                case 2:
                    self.triggerStayListener -= listener;
                    break;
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
    public static int set_triggerExitListener(IntPtr l)
    {
        try
        {
            DragDropEvent self = (DragDropEvent)checkSelf(l);
            Action<GameObject> listener;
            int op = LuaDelegation.checkDelegate(l, 2, out listener);
            switch (op)
            {
                case 0:
                    self.triggerExitListener = listener;
                    break;
                case 1:
                    self.triggerExitListener += listener;
                    break;
                case 2:
                    self.triggerExitListener -= listener;
                    break;
            }
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Listener members have no getter, so Lua can set, add or remove them but cannot read them
    /// back.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Drarario.DragDropEvent");
        addMember(l, OnPointerDown);
        addMember(l, OnBeginDrag);
        addMember(l, OnDrag);
        addMember(l, OnEndDrag);
        addMember(l, OnPointerClick);
        addMember(l, SetEnableDrag);
        addMember(l, "pointDownListener", null, set_pointDownListener, true);
        addMember(l, "beginDragListener", null, set_beginDragListener, true);
        addMember(l, "dragListener", null, set_dragListener, true);
        addMember(l, "endDragListener", null, set_endDragListener, true);
        addMember(l, "clickListener", null, set_clickListener, true);
        addMember(l, "triggerEnterListener", null, set_triggerEnterListener, true);
        addMember(l, "triggerStayListener", null, set_triggerStayListener, true);
        addMember(l, "triggerExitListener", null, set_triggerExitListener, true);
        // There is no constructor, because instances come from GameObjects. MonoBehaviour is the
        // parent type.
        createTypeMetatable(l, null, typeof(DragDropEvent), typeof(MonoBehaviour));
    }
}
