using System;
using LuaInterface;

/// <summary>
/// Lua bindings for AppFlyer. Each wrapper pushes true as a success flag, then any results, and
/// returns how many values it pushed. Exceptions are passed to error instead.
/// </summary>
public class Lua_AppFlyer : SLua.LuaObject {
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
			try {
				// Returns 2: the success flag and the new instance.
				AppFlyer o = new AppFlyer();
				SLua.LuaObject.pushValue(l,true);
				SLua.LuaObject.pushValue(l,o);
				return 2;
			}
			catch(System.Exception e) {
				return SLua.LuaObject.error(l, e);
			}
		}
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Init_s(System.IntPtr l) {
		try {
			AppFlyer.Init();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetUserId_s(System.IntPtr l) {
		try {
			int a1;
			// Static call, so there is no self slot and arguments start at index 1.
			SLua.LuaObject.checkType(l,1,out a1);
			AppFlyer.SetUserId(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnLaunch_s(System.IntPtr l) {
		try {
			AppFlyer.OnLaunch();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TrackRichEvent_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			SLua.LuaTable a2;
			// The second argument is taken as a LuaTable and passed through to TrackRichEvent.
			SLua.LuaObject.checkType(l,2,out a2);
			AppFlyer.TrackRichEvent(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	[LuaInterface.SluaMonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnPay_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l,2,out a2);
			AppFlyer.OnPay(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l, e);
		}
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable runs first so the addMember calls have a table to fill. createTypeMetatable
		// runs last, after every member is added.
		SLua.LuaObject.getTypeTable(l,"AppFlyer");
		SLua.LuaObject.addMember(l,Init_s);
		SLua.LuaObject.addMember(l,SetUserId_s);
		SLua.LuaObject.addMember(l,OnLaunch_s);
		SLua.LuaObject.addMember(l,TrackRichEvent_s);
		SLua.LuaObject.addMember(l,OnPay_s);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(AppFlyer));
	}
}
