/*
 * Registers SpineUI with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SpineUI : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpineUI");
		createTypeMetatable(l,null, typeof(SpineUI));
	}
}
