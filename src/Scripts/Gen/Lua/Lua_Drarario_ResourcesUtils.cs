/*
 * Registers ResourcesUtils for Lua under its full name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_ResourcesUtils : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.ResourcesUtils");
		createTypeMetatable(l,null, typeof(Drarario.ResourcesUtils));
	}
}
