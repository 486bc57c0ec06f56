/*
 * Registers SoftMaskScript with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SoftMaskScript : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SoftMaskScript");
		createTypeMetatable(l,null, typeof(SoftMaskScript));
	}
}
