using System;
using SLua;
using LuaInterface;

/// <summary>
/// Lua binding for Drarario.LazyImage. The constructor slot is null, so Lua cannot create instances
/// and only works on existing objects.
/// </summary>
public class Lua_Drarario_LazyImage : LuaObject {
	public Lua_Drarario_LazyImage() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Url(IntPtr l) {
		try {
			Drarario.LazyImage self = (Drarario.LazyImage)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Url);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Url(IntPtr l) {
		try {
			Drarario.LazyImage self = (Drarario.LazyImage)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Url=v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Image(IntPtr l) {
		try {
			Drarario.LazyImage self = (Drarario.LazyImage)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Image);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.LazyImage");
		addMember(l,"Url",get_Url,set_Url,true);
		// Image is read-only from Lua, and Url is the only writable member.
		addMember(l,"Image",get_Image,null,true);
		createTypeMetatable(l,null, typeof(Drarario.LazyImage),typeof(UnityEngine.MonoBehaviour));
	}
}
