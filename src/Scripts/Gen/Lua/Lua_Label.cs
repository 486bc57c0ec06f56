/*
 * Lets Lua read and write the key and text fields of a Label component. Getters push true and then
 * the value; setters read the new string from slot 2 after the receiver in slot 1. reg binds both
 * as writable instance properties.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Label : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_key(IntPtr l) {
		try {
			Label self=(Label)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_key(IntPtr l) {
		try {
			Label self=(Label)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		try {
			Label self=(Label)checkSelf(l);
			pushValue(l,true);
			// text goes back to Lua as the second result.
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		try {
			Label self=(Label)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Label");
		addMember(l,"key",get_key,set_key,true);
		addMember(l,"text",get_text,set_text,true);
		// MonoBehaviour is named as the base type.
		createTypeMetatable(l,null, typeof(Label),typeof(UnityEngine.MonoBehaviour));
	}
}
