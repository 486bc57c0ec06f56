/*
 * Registers SnapScroll with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SnapScroll : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SnapScroll");
		createTypeMetatable(l,null, typeof(SnapScroll));
	}
}
