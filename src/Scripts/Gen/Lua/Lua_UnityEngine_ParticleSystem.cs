/*
 * Registers UnityEngine.ParticleSystem for Lua with Component as its base type and no members of
 * its own.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_UnityEngine_ParticleSystem : LuaObject {
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnityEngine.ParticleSystem");
		createTypeMetatable(l,null, typeof(UnityEngine.ParticleSystem),typeof(UnityEngine.Component));
	}
}
