/*
 * Registers LocalMsg with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LocalMsg : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"LocalMsg");
		createTypeMetatable(l,null, typeof(LocalMsg));
	}
}
