/*
 * Registers Colors for Lua, with no constructor or members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Colors : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Colors");
		createTypeMetatable(l,null, typeof(Colors));
	}
}
