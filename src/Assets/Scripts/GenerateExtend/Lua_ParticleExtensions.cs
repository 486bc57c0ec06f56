using System;
using LuaInterface;
using SLua;
/// <summary>
/// Binding for static helpers, so the _s wrappers have no self and arguments start at stack slot 1.
/// </summary>
public class Lua_ParticleExtensions : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Scale_s(IntPtr l) {
		try {
			UnityEngine.ParticleSystem a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			// Only the success flag goes back to Lua; these helpers return nothing.
			ParticleExtensions.Scale(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScaleByTransform_s(IntPtr l) {
		try {
			UnityEngine.ParticleSystem a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			ParticleExtensions.ScaleByTransform(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Scale2_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Boolean a3;
			checkType(l,3,out a3);
			ParticleExtensions.Scale2(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ParticleExtensions");
		addMember(l,Scale_s);
		addMember(l,ScaleByTransform_s);
		addMember(l,Scale2_s);
		// No parent type is given, so lookups stop at this table.
		createTypeMetatable(l,null, typeof(ParticleExtensions));
	}
}
