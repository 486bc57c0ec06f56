/*
 * Registers SlotMachine with Lua under its own name, binding no members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SlotMachine : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"SlotMachine");
		createTypeMetatable(l,null, typeof(SlotMachine));
	}
}
