using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_PosTransform : LuaObject {
	public Lua_Drarario_PosTransform() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Drarario.PosTransform o;
			o=new Drarario.PosTransform();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCenterPos_s(IntPtr l) {
		try {
			UnityEngine.RectTransform a1;
			checkType(l, 1, out a1);
			var ret = Drarario.PosTransform.GetCenterPos(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.PosTransform");
		addMember(l,GetCenterPos_s);
		createTypeMetatable(l,constructor, typeof(Drarario.PosTransform));
	}
}
