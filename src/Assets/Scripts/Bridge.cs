using UnityEngine;

using SLua;

public class Bridge : MonoBehaviour
{
    public LuaProxy target;

    /// <summary>
    /// Forwards a named event to the target proxy, which applies its repeat-click check. Does
    /// nothing while no target is set.
    /// </summary>
    public void OnAnyEnvent(string eventName)
    {
        if (target == null)
        {
            return;
        }

        target.OnEvent(eventName);
    }

    /// <summary>
    /// Calls the target's Lua handler directly with the given type, with no repeat-click check.
    /// </summary>
    public void OnAnyEnventWithType(int type, string eventName)
    {
        if (target == null || target.OnEvented == null)
        {
            return;
        }

        target.OnEvented(type, eventName);
    }
}
