using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_Log : LuaObject {
	public Lua_Drarario_Log() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Drarario.Log o;
			o=new Drarario.Log();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LuaDump_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l, 1, out a1);
			System.String a2;
			checkType(l, 2, out a2);
			Drarario.Log.LuaDump(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LuaNative_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l, 1, out a1);
			Drarario.Log.LuaNative(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.Log");
		addMember(l,LuaDump_s);
		addMember(l,LuaNative_s);
		// Passing constructor lets Lua create Log objects directly. No parent type is given.
		createTypeMetatable(l,constructor, typeof(Drarario.Log));
	}
}
