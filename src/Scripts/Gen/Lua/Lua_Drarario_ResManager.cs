/*
 * Exposes Drarario.ResManager to Lua. reg opens the type table, binds two instance methods and a
 * read-only static Instance getter, and names GenericSingleton<ResManager> as the base type. Each
 * wrapper reads its arguments off the Lua stack, calls the C# member and returns how many values
 * it pushed, the first being true on success. Any exception goes back to Lua through error(l,e).
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_ResManager : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitAssetBundle(IntPtr l) {
		try {
			Drarario.ResManager self=(Drarario.ResManager)checkSelf(l);
			self.InitAssetBundle();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadWithType(IntPtr l) {
		try {
			Drarario.ResManager self=(Drarario.ResManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Type a2;
			checkType(l,3,out a2);
			var ret=self.LoadWithType(a1,a2);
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
			pushValue(l,Drarario.ResManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.ResManager");
		addMember(l,InitAssetBundle);
		addMember(l,LoadWithType);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,null, typeof(Drarario.ResManager),typeof(GenericSingleton<Drarario.ResManager>));
	}
}
