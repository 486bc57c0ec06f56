/*
 * Registers PressEvent with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_PressEvent : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"PressEvent");
		createTypeMetatable(l,null, typeof(PressEvent));
	}
}
