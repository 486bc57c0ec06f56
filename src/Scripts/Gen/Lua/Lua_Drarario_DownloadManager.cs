/*
 * Registers Drarario.DownloadManager for Lua, with no constructor or members.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_DownloadManager : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.DownloadManager");
		createTypeMetatable(l,null, typeof(Drarario.DownloadManager));
	}
}
