/*
 * Registers RotateEffect with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_RotateEffect : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"RotateEffect");
		createTypeMetatable(l,null, typeof(RotateEffect));
	}
}
