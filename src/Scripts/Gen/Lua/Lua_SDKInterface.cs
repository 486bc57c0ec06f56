/*
 * Lets Lua reach the SDKInterface singleton through the static, read-only Instance property and
 * call its parameterless Init, which returns only the success flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_SDKInterface : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SDKInterface.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"SDKInterface");
		addMember(l,Init);
		addMember(l,"Instance",get_Instance,null,false);
		// GenericSingleton<SDKInterface> is named as the parent of this metatable.
		createTypeMetatable(l,null, typeof(SDKInterface),typeof(GenericSingleton<SDKInterface>));
	}
}
