using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_NetworkManager : LuaObject {
	public Lua_Drarario_NetworkManager() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ConnectTo(IntPtr l) {
		try {
			// After self, the arguments sit in stack slots 2 to 5. The third is read as Int16, so
			// it must fit that range.
			Drarario.NetworkManager self = (Drarario.NetworkManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Int16 a2;
			checkType(l, 3, out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			System.String a4;
			checkType(l, 5, out a4);
			self.ConnectTo(a1, a2, a3, a4);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisConnectAll(IntPtr l) {
		try {
			Drarario.NetworkManager self = (Drarario.NetworkManager)checkSelf(l);
			self.DisConnectAll();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetReachAbility(IntPtr l) {
		try {
			Drarario.NetworkManager self = (Drarario.NetworkManager)checkSelf(l);
			var ret = self.GetReachAbility();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onNetworkEvent(IntPtr l) {
		try {
			Drarario.NetworkManager self = (Drarario.NetworkManager)checkSelf(l);
			System.Action<Drarario.NetworkEvent> v;
			// op 0 replaces the handler, 1 adds v, and 2 removes v. Any other value leaves the
			// handler unchanged but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onNetworkEvent=v;
			else if(op==1) self.onNetworkEvent+=v;
			else if(op==2) self.onNetworkEvent-=v;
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
			pushValue(l, Drarario.NetworkManager.Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.NetworkManager");
		addMember(l, ConnectTo);
		addMember(l, DisConnectAll);
		addMember(l, GetReachAbility);
		// The getter is null, so the property is write-only from Lua. Scripts can set or add
		// handlers but cannot read the delegate back.
		addMember(l,"onNetworkEvent",null,set_onNetworkEvent,true);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,null, typeof(Drarario.NetworkManager),typeof(UnityEngine.MonoBehaviour));
	}
}
