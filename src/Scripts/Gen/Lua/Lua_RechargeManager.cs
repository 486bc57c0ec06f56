/*
 * Registers RechargeManager with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_RechargeManager : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"RechargeManager");
		createTypeMetatable(l,null, typeof(RechargeManager));
	}
}
