/*
 * Registers ImageCache with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_ImageCache : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"ImageCache");
		createTypeMetatable(l,null, typeof(ImageCache));
	}
}
