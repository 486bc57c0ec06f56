using UnityEngine;
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Lua binding for TShowManager. Each wrapper returns its count of pushed values, and the first
/// pushed value is always true, so Lua can tell a normal result from the error path.
/// </summary>
public class Lua_TShowManager : LuaObject {
	public Lua_TShowManager() {}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			// Stack index 1 holds the instance, so real arguments start at index 2.
			TShowManager self=(TShowManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			UnityEngine.Transform a2;
			checkType(l,3,out a2);
			System.Action a3;
			// Arguments 4 and 5 are read as delegates rather than plain values, so Lua functions
			// can be handed in as the two System.Action callbacks.
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			// Four arguments are read in order from indices 2 to 5; reordering Show's parameters
			// needs these reads reordered to match.
			self.Show(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Any exception, including a failed type check, goes back to Lua through error instead
			// of unwinding into native code.
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_speed(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.speed);
			// Two values: the success flag, then the field value.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_speed(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.speed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxLeftAngle(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxLeftAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxLeftAngle(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxLeftAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxRightAngle(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxRightAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxRightAngle(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxRightAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_entityId(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.entityId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_entityId(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.entityId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_modelRoot(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.modelRoot);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_modelRoot(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.modelRoot=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_model(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.model);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_model(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.model=v;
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
			// Instance is static, so no self is checked before reading it.
			pushValue(l,TShowManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Instance(IntPtr l) {
		try {
			TShowManager v;
			// The new value is still read from index 2, the same slot the instance setters use.
			checkType(l,2,out v);
			TShowManager.Instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Auto(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Auto);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Auto(IntPtr l) {
		try {
			TShowManager self=(TShowManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.Auto=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"TShowManager");
		addMember(l,Show);
		addMember(l,Play);
		addMember(l,"speed",get_speed,set_speed,true);
		addMember(l,"maxLeftAngle",get_maxLeftAngle,set_maxLeftAngle,true);
		addMember(l,"maxRightAngle",get_maxRightAngle,set_maxRightAngle,true);
		addMember(l,"entityId",get_entityId,set_entityId,true);
		addMember(l,"modelRoot",get_modelRoot,set_modelRoot,true);
		addMember(l,"model",get_model,set_model,true);
		// The final flag marks members as instance (true) or static (false); Instance is the only
		// static one here.
		addMember(l,"Instance",get_Instance,set_Instance,false);
		addMember(l,"Auto",get_Auto,set_Auto,true);
		// MonoBehaviour is registered as the parent, so members not listed above are looked up
		// through the MonoBehaviour binding.
		createTypeMetatable(l,null, typeof(TShowManager),typeof(UnityEngine.MonoBehaviour));
	}
}
