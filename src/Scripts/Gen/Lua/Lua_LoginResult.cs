/*
 * Registers LoginResult with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_LoginResult : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"LoginResult");
		createTypeMetatable(l,null, typeof(LoginResult));
	}
}
