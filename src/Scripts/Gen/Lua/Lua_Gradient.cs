using System;
using LuaInterface;
using SLua;
public class Lua_Gradient : LuaObject {
	static public void reg(IntPtr l) {
		// Registers Gradient with Lua under that name; binds no members here.
		getTypeTable(l,"Gradient");
		createTypeMetatable(l,null, typeof(Gradient));
	}
}
