/*
 * Registers Spine3D with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Spine3D : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Spine3D");
		createTypeMetatable(l,null, typeof(Spine3D));
	}
}
