/*
 * Registers SDKInterfaceAndroid with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SDKInterfaceAndroid : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SDKInterfaceAndroid");
		createTypeMetatable(l,null, typeof(SDKInterfaceAndroid));
	}
}
