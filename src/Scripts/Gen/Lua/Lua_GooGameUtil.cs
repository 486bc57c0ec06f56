/*
 * Binds the GooGameUtil MonoBehaviour for Lua. Instance wrappers take the receiver from stack slot
 * 1 through checkSelf, while the static method and static fields read only their own arguments.
 * Every wrapper pushes true ahead of any result and returns the pushed count. reg then registers
 * the methods, the read-only static properties, and MonoBehaviour as the base type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_GooGameUtil : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			GooGameUtil self=(GooGameUtil)checkSelf(l);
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
			GooGameUtil self=(GooGameUtil)checkSelf(l);
			System.Action<System.Boolean> a1;
			// checkDelegate wraps the Lua function at slot 2 as an Action<bool>, so GooGameUtil
			// can later call back into Lua with a bool.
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
			GooGameUtil self=(GooGameUtil)checkSelf(l);
			self.Logout();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetToken(IntPtr l) {
		try {
			GooGameUtil self=(GooGameUtil)checkSelf(l);
			// Results come back as two values, true and then the token; GetUserName follows the
			// same shape.
			var ret=self.GetToken();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUserName(IntPtr l) {
		try {
			GooGameUtil self=(GooGameUtil)checkSelf(l);
			var ret=self.GetUserName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateAchievement_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			GooGameUtil.UpdateAchievement(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ach_10(IntPtr l) {
		try {
			pushValue(l,true);
			// Static field getters skip checkSelf, since no instance is needed to read
			// GooGameUtil.Ach_10.
			pushValue(l,GooGameUtil.Ach_10);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ach_20(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GooGameUtil.Ach_20);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ach_30(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GooGameUtil.Ach_30);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ach_40(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GooGameUtil.Ach_40);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Ach_50(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,GooGameUtil.Ach_50);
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
			pushValue(l,GooGameUtil.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"GooGameUtil");
		addMember(l,Init);
		addMember(l,Login);
		addMember(l,Logout);
		addMember(l,GetToken);
		addMember(l,GetUserName);
		addMember(l,UpdateAchievement_s);
		// A null setter keeps these six properties read-only from Lua, and false registers them as
		// static members.
		addMember(l,"Ach_10",get_Ach_10,null,false);
		addMember(l,"Ach_20",get_Ach_20,null,false);
		addMember(l,"Ach_30",get_Ach_30,null,false);
		addMember(l,"Ach_40",get_Ach_40,null,false);
		addMember(l,"Ach_50",get_Ach_50,null,false);
		addMember(l,"Instance",get_Instance,null,false);
		// Naming MonoBehaviour as the base type links this metatable to the MonoBehaviour binding.
		createTypeMetatable(l,null, typeof(GooGameUtil),typeof(UnityEngine.MonoBehaviour));
	}
}
