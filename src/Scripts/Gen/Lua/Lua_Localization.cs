/*
 * Exposes the Localization singleton to Lua through a static read-only Instance getter and Get.
 * Get takes a string from slot 2 and returns its result after the success flag.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Localization : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get(IntPtr l) {
		try {
			Localization self=(Localization)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.Get(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Localization.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Localization");
		addMember(l,Get);
		addMember(l,"Instance",get_Instance,null,false);
		// GenericSingleton<Localization> is registered as the base type.
		createTypeMetatable(l,null, typeof(Localization),typeof(GenericSingleton<Localization>));
	}
}
