using System;
using LuaInterface;
using SLua;
/// <summary>
/// Lua binding for MotionController. Every wrapper pushes true as a success flag, then any result,
/// and returns how many values it pushed. Exceptions are caught and passed to error, so they are
/// reported to Lua instead of unwinding through the native call.
/// </summary>
public class Lua_MotionController : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSpeed(IntPtr l) {
		try {
			// Stack slot 1 holds the object the method was called on, so real arguments start at
			// slot 2.
			MotionController self=(MotionController)checkSelf(l);
			System.Single a1;
			// A value at slot 2 that cannot convert to a float throws, and the catch below reports
			// it.
			checkType(l,2,out a1);
			self.SetSpeed(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Blink(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.Color a1;
			// Slot order must follow Blink's parameter order: colour at slot 2, duration-like
			// float at slot 3.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.Blink(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetState(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			MotionState a1;
			// The state arrives from Lua as an integer. The numbers registered in the MotionState
			// enum table are the ones that map correctly.
			checkEnum(l,2,out a1);
			self.SetState(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CanMove(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			var ret=self.CanMove();
			// The flag goes first and the result second; returning 2 makes both visible to the Lua
			// caller.
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CanAttack(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			var ret=self.CanAttack();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlaySpeEffect(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			self.PlaySpeEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayShowEffect(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			self.PlayShowEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Born(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			self.Born();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animator(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			// Getters return two values (flag, then field); the setters return only the flag.
			pushValue(l,true);
			pushValue(l,self.animator);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_animator(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.Animator v;
			checkType(l,2,out v);
			self.animator=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetDirection(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetDirection);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetDirection(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.targetDirection=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animatorBaseSpeed(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animatorBaseSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_animatorBaseSpeed(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.animatorBaseSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skillClip(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.skillClip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skillClip(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			self.skillClip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_showClip(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.showClip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_showClip(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			self.showClip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_jumpSecs(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.jumpSecs);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_jumpSecs(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.jumpSecs=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_render(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.render);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_render(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.SkinnedMeshRenderer v;
			checkType(l,2,out v);
			self.render=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currentAnimatorStateInfo(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			// AnimatorStateInfo is a struct, so the property read hands over a copy rather than a
			// live view of the animator state.
			pushValue(l,self.currentAnimatorStateInfo);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentAnimatorStateInfo(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.AnimatorStateInfo v;
			// Struct fields are read with checkValueType instead of checkType.
			checkValueType(l,2,out v);
			self.currentAnimatorStateInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_nextAnimatorStateInfo(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.nextAnimatorStateInfo);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_nextAnimatorStateInfo(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			UnityEngine.AnimatorStateInfo v;
			checkValueType(l,2,out v);
			self.nextAnimatorStateInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurMotionState(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			pushValue(l,true);
			// The state is pushed as its integer value, matching the numbers in the MotionState
			// enum table.
			pushEnum(l,(int)self.CurMotionState);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurMotionState(IntPtr l) {
		try {
			MotionController self=(MotionController)checkSelf(l);
			MotionState v;
			checkEnum(l,2,out v);
			self.CurMotionState=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua type table. Each property name string is the key Lua scripts use and must
	/// stay in step with its getter/setter pair.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MotionController");
		addMember(l,SetSpeed);
		addMember(l,Blink);
		addMember(l,SetState);
		addMember(l,CanMove);
		addMember(l,CanAttack);
		addMember(l,PlaySpeEffect);
		addMember(l,PlayShowEffect);
		addMember(l,Born);
		addMember(l,"animator",get_animator,set_animator,true);
		addMember(l,"targetDirection",get_targetDirection,set_targetDirection,true);
		addMember(l,"animatorBaseSpeed",get_animatorBaseSpeed,set_animatorBaseSpeed,true);
		addMember(l,"skillClip",get_skillClip,set_skillClip,true);
		addMember(l,"showClip",get_showClip,set_showClip,true);
		addMember(l,"jumpSecs",get_jumpSecs,set_jumpSecs,true);
		addMember(l,"render",get_render,set_render,true);
		addMember(l,"currentAnimatorStateInfo",get_currentAnimatorStateInfo,set_currentAnimatorStateInfo,true);
		addMember(l,"nextAnimatorStateInfo",get_nextAnimatorStateInfo,set_nextAnimatorStateInfo,true);
		addMember(l,"CurMotionState",get_CurMotionState,set_CurMotionState,true);
		// With MonoBehaviour given as the parent type, members not found in this table are looked
		// up through the base type's binding.
		createTypeMetatable(l,null, typeof(MotionController),typeof(UnityEngine.MonoBehaviour));
	}
}
