/*
 * Registers ChannelManager for Lua, with no constructor or members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_ChannelManager : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"ChannelManager");
		createTypeMetatable(l,null, typeof(ChannelManager));
	}
}
