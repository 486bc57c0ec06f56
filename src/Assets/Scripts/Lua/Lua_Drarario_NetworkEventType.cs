using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_NetworkEventType : LuaObject {
	public Lua_Drarario_NetworkEventType() {
	}
	static public void reg(IntPtr l) {
		getEnumTable(l,"Drarario.NetworkEventType");
		// Each enum value is stored in Lua under its C# name, so Lua compares event types by these
		// numbers.
		addMember(l,(int)Drarario.NetworkEventType.ConnectSuccess, "ConnectSuccess");
		addMember(l,(int)Drarario.NetworkEventType.AuthSuccess, "AuthSuccess");
		addMember(l,(int)Drarario.NetworkEventType.ConnectFailed, "ConnectFailed");
		addMember(l,(int)Drarario.NetworkEventType.ConnectLost, "ConnectLost");
		addMember(l,(int)Drarario.NetworkEventType.MsgRecieved, "MsgRecieved");
		addMember(l,(int)Drarario.NetworkEventType.NetworkChanged, "NetworkChanged");
		// getEnumTable leaves the table on the stack, and this pop keeps the stack balanced after
		// registration.
		LuaDLL.lua_pop(l, 1);
	}
}
