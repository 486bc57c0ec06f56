/*
 * Gives Lua one instance call on the InputFieldUtils MonoBehaviour, GetLength, with MonoBehaviour
 * registered as its base type.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_InputFieldUtils : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLength(IntPtr l) {
		try {
			InputFieldUtils self=(InputFieldUtils)checkSelf(l);
			var ret=self.GetLength();
			pushValue(l,true);
			pushValue(l,ret);
			// Lua receives true, then the length.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"InputFieldUtils");
		addMember(l,GetLength);
		createTypeMetatable(l,null, typeof(InputFieldUtils),typeof(UnityEngine.MonoBehaviour));
	}
}
