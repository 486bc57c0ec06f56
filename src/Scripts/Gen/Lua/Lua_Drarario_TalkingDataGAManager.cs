/*
 * Registers TalkingDataGAManager for Lua under its full name, binding no members of its own.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_TalkingDataGAManager : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.TalkingDataGAManager");
		createTypeMetatable(l,null, typeof(Drarario.TalkingDataGAManager));
	}
}
