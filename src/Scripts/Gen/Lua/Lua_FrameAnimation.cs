/*
 * Registers FrameAnimation with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_FrameAnimation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"FrameAnimation");
		createTypeMetatable(l,null, typeof(FrameAnimation));
	}
}
