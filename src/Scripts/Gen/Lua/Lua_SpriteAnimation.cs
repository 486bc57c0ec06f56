/*
 * Registers SpriteAnimation with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SpriteAnimation : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpriteAnimation");
		createTypeMetatable(l,null, typeof(SpriteAnimation));
	}
}
