using System;
using SLua;
using LuaInterface;

/// <summary>
/// Lua binding for Drarario.HttpManager. Each function pushes true first as a status flag, so the
/// returned count includes it: 1 for calls with no result, 2 for getters.
/// </summary>
public class Lua_Drarario_HttpManager : LuaObject {
	public Lua_Drarario_HttpManager() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LuaSend(IntPtr l) {
		try {
			Drarario.HttpManager self = (Drarario.HttpManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.String a2;
			checkType(l, 3, out a2);
			System.Boolean a3;
			checkType(l, 4, out a3);
			System.Boolean a4;
			checkType(l, 5, out a4);
			LuaTable a5;
			checkType(l, 6, out a5);
			System.Action<System.String> a6;
			// Lua functions are turned into C# delegates here. The first gets a string; the second
			// gets an int and a string.
			LuaDelegation.checkDelegate(l, 7, out a6);
			System.Action<System.Int32, System.String> a7;
			LuaDelegation.checkDelegate(l, 8, out a7);
			self.LuaSend(a1, a2, a3, a4, a5, a6, a7);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			// Any exception is reported back to Lua through error rather than thrown out of this
			// callback.
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AbortAll(IntPtr l) {
		try {
			Drarario.HttpManager self = (Drarario.HttpManager)checkSelf(l);
			self.AbortAll();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_timeOut(IntPtr l) {
		// No checkSelf is done because timeOut is a static field, so no object is needed in slot
		// 1.
		try {
			pushValue(l, true);
			pushValue(l, Drarario.HttpManager.timeOut);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_timeOut(IntPtr l) {
		try {
			System.Single v;
			checkType(l, 2, out v);
			Drarario.HttpManager.timeOut=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientServerTime(IntPtr l) {
		try {
			pushValue(l, true);
			pushValue(l, Drarario.HttpManager.clientServerTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientServerTime(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l, 2, out v);
			Drarario.HttpManager.clientServerTime=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxRequest(IntPtr l) {
		try {
			Drarario.HttpManager self = (Drarario.HttpManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.maxRequest);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxRequest(IntPtr l) {
		try {
			Drarario.HttpManager self = (Drarario.HttpManager)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.maxRequest=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Str_s_key(IntPtr l) {
		try {
			pushValue(l, true);
			pushValue(l, Drarario.HttpManager.Str_s_key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Str_s_key(IntPtr l) {
		try {
			System.String v;
			checkType(l, 2, out v);
			Drarario.HttpManager.Str_s_key=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l, true);
			pushValue(l, Drarario.HttpManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.HttpManager");
		addMember(l, LuaSend);
		addMember(l, AbortAll);
		// The last flag marks instance members. timeOut, clientServerTime and Str_s_key are static
		// fields, while maxRequest is read and written per object.
		addMember(l,"timeOut",get_timeOut,set_timeOut,false);
		addMember(l,"clientServerTime",get_clientServerTime,set_clientServerTime,false);
		addMember(l,"maxRequest",get_maxRequest,set_maxRequest,true);
		addMember(l,"Str_s_key",get_Str_s_key,set_Str_s_key,false);
		// Instance has no setter, so Lua can only read it.
		addMember(l,"Instance",get_Instance,null,false);
		// MonoBehaviour is passed as the parent type, so members not listed here are looked up
		// through its binding.
		createTypeMetatable(l,null, typeof(Drarario.HttpManager),typeof(UnityEngine.MonoBehaviour));
	}
}
