/*
 * Registers TextMeshProUtils for Lua under its full name, binding no members of its own.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_TextMeshProUtils : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.TextMeshProUtils");
		createTypeMetatable(l,null, typeof(Drarario.TextMeshProUtils));
	}
}
