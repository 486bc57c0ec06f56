using System;
using LuaInterface;
using SLua;
using UnityEngine;
using Facebook.Unity;
/// <summary>
/// Lua binding for FacebookUtil. reg registers no constructor, so Lua reaches an instance only
/// through Instance.
/// </summary>
public class Lua_FacebookUtil : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Login(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			System.Action<LuaTable> a1;
			// The Lua function at index 2 becomes an Action<LuaTable> and is passed straight to
			// Login.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.Login(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Logout(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			self.Logout();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int API(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			string a1;
			// API reads indices 2 to 5 as string, string, table and callback, in that order, so
			// the Lua call must match it.
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			LuaTable a3;
			checkType(l,4,out a3);
			System.Action<int,string> a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			self.API(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TrackEvent(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			LuaTable a3;
			checkType(l,4,out a3);
			self.TrackEvent(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogPurcharseEvent(IntPtr l) {
		try {
			FacebookUtil self=(FacebookUtil)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			string a3;
			checkType(l,4,out a3);
			self.LogPurcharseEvent(a1,a2,a3);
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
			pushValue(l,FacebookUtil.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    static public void reg(IntPtr l) {
		getTypeTable(l,"FacebookUtil");
		addMember(l,Init);
		addMember(l,Login);
		addMember(l,Logout);
		addMember(l,API);
		addMember(l,TrackEvent);
		addMember(l,LogPurcharseEvent);
		addMember(l,"Instance",get_Instance,null,false);
		// With a null constructor Lua cannot create FacebookUtil itself. MonoBehaviour is named as
		// the base type for lookups of inherited members.
		createTypeMetatable(l,null, typeof(FacebookUtil),typeof(MonoBehaviour));
    }
}
