using System;
using SLua;
using LuaInterface;

/// <summary>
/// Lua binding for Drarario.NetworkEvent. It can be created from Lua, and type, cid and attach can
/// all be read and written.
/// </summary>
public class Lua_Drarario_NetworkEvent : LuaObject {
	public Lua_Drarario_NetworkEvent() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Drarario.NetworkEvent o;
			o=new Drarario.NetworkEvent();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			pushValue(l, true);
			// The enum is passed to Lua as its integer value, which matches the numbers registered
			// in Lua_Drarario_NetworkEventType.
			pushEnum(l, (int)self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			Drarario.NetworkEventType v;
			// The value is read with checkEnum rather than checkType, so Lua passes a
			// NetworkEventType number, not a name.
			checkEnum(l, 2, out v);
			self.type=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cid(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.cid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cid(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.cid=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attach(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.attach);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attach(IntPtr l) {
		try {
			Drarario.NetworkEvent self = (Drarario.NetworkEvent)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.attach=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.NetworkEvent");
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"cid",get_cid,set_cid,true);
		addMember(l,"attach",get_attach,set_attach,true);
		createTypeMetatable(l,constructor, typeof(Drarario.NetworkEvent));
	}
}
