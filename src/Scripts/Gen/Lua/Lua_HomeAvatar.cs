/*
 * Exposes the HomeAvatar MonoBehaviour to Lua. Each wrapper casts the receiver from stack slot 1
 * with checkSelf, reads typed arguments from slot 2 onward, calls the C# member, and pushes true
 * as a success flag before any result; public fields become get/set pairs. An exception inside a
 * wrapper goes to error(l,e) rather than being thrown through the native callback marked by
 * SluaMonoPInvokeCallback. reg wires every wrapper into one type table, so a wrapper not listed
 * there cannot be reached from Lua.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_HomeAvatar : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Int32 a1;
			// Slot 2 holds Init's integer, and slots 3 to 5 must be Lua functions. checkDelegate
			// turns them into an Action<int> and two Actions, in the order Init declares them.
			checkType(l,2,out a1);
			System.Action<System.Int32> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			System.Action a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			self.Init(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUI(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			self.SetUI(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Spawn(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			MapManager a1;
			// Spawn needs three arguments after the receiver: a MapManager at slot 2 and two
			// Vector3 values at slots 3 and 4, each converted from its Lua value by checkType.
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			self.Spawn(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnableAI(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			self.EnableAI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEnable(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			// OnEnable is also a Unity message; this binding lets Lua call the same method by
			// hand, apart from Unity enabling the component.
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartMove(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			// This and the following start and stop wrappers take no arguments beyond the receiver
			// and return only the success flag.
			self.StartMove();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopMove(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			self.StopMove();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartEvent(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			self.StartEvent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopEvent(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			self.StopEvent();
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
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			// Getters leave two values, true and the field, so they return 2; setters leave only
			// the flag and return 1.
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
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			UnityEngine.Animator v;
			// Setters are called with the avatar in slot 1 and the new value in slot 2, so the
			// value is read from slot 2.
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
	static public int get_dir(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dir);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dir(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Any Int32 that checkType accepts is stored as is; no range is enforced here.
			self.dir=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_evtDistance(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.evtDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_evtDistance(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Single[] v;
			// evtDistance is a float array, so checkArray is used instead of checkType. The field
			// is then replaced by the array it produces, not updated element by element.
			checkArray(l,2,out v);
			self.evtDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_evtDisIdx(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.evtDisIdx);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_evtDisIdx(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.evtDisIdx=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ModelAngle(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ModelAngle);
			// ModelAngle and the other float fields are pushed to Lua as numbers.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ModelAngle(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Single v;
			// checkType reads the Lua number into a float here, as in the EvtDuration, Speed and
			// UIOffsetY setters.
			checkType(l,2,out v);
			self.ModelAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EvtDuration(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.EvtDuration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EvtDuration(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.EvtDuration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Speed(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Speed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Speed(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Speed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UIOffsetY(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.UIOffsetY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UIOffsetY(IntPtr l) {
		try {
			HomeAvatar self=(HomeAvatar)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.UIOffsetY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table named HomeAvatar that the following addMember calls fill.
		getTypeTable(l,"HomeAvatar");
		addMember(l,Init);
		addMember(l,SetUI);
		addMember(l,Spawn);
		addMember(l,EnableAI);
		addMember(l,OnEnable);
		addMember(l,StartMove);
		addMember(l,StopMove);
		addMember(l,StartEvent);
		addMember(l,StopEvent);
		// Each field row supplies both a getter and a setter, and the true flag registers it as an
		// instance member that Lua can read and write.
		addMember(l,"animator",get_animator,set_animator,true);
		addMember(l,"dir",get_dir,set_dir,true);
		addMember(l,"evtDistance",get_evtDistance,set_evtDistance,true);
		addMember(l,"evtDisIdx",get_evtDisIdx,set_evtDisIdx,true);
		addMember(l,"ModelAngle",get_ModelAngle,set_ModelAngle,true);
		addMember(l,"EvtDuration",get_EvtDuration,set_EvtDuration,true);
		addMember(l,"Speed",get_Speed,set_Speed,true);
		addMember(l,"UIOffsetY",get_UIOffsetY,set_UIOffsetY,true);
		// MonoBehaviour is given as the base type of the HomeAvatar metatable.
		createTypeMetatable(l,null, typeof(HomeAvatar),typeof(UnityEngine.MonoBehaviour));
	}
}
