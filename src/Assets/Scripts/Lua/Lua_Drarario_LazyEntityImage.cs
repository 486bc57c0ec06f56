using System;
using SLua;
using LuaInterface;

public class Lua_Drarario_LazyEntityImage : LuaObject {
	public Lua_Drarario_LazyEntityImage() {
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Drarario.LazyEntityImage o;
			o=new Drarario.LazyEntityImage();
			// SLua convention: a leading true marks success, followed by the return values.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EntityId(IntPtr l) {
		try {
			Drarario.LazyEntityImage self = (Drarario.LazyEntityImage)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.EntityId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EntityId(IntPtr l) {
		try {
			Drarario.LazyEntityImage self = (Drarario.LazyEntityImage)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.EntityId=v;
			pushValue(l, true);
			// Only the success flag is returned, because a setter has no value.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.LazyEntityImage");
		addMember(l,"EntityId",get_EntityId,set_EntityId,true);
		// Registered with LazyImage as its base type, so inherited members resolve through that
		// metatable.
		createTypeMetatable(l,null, typeof(Drarario.LazyEntityImage),typeof(Drarario.LazyImage));
	}
}
