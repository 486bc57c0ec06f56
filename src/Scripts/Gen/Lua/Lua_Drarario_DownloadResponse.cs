/*
 * Binds Drarario.DownloadResponse for Lua as a read-only view. Each getter takes the response from
 * position 1 with checkSelf, pushes true and then the field, and returns 2; exceptions go to
 * error(l,e). No setters are registered, and no constructor is passed.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_DownloadResponse : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_errCode(IntPtr l) {
		try {
			Drarario.DownloadResponse self=(Drarario.DownloadResponse)checkSelf(l);
			pushValue(l,true);
			// errCode is an enum pushed as its int value, so Lua sees a number.
			pushEnum(l,(int)self.errCode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_error(IntPtr l) {
		try {
			Drarario.DownloadResponse self=(Drarario.DownloadResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.error);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_size(IntPtr l) {
		try {
			Drarario.DownloadResponse self=(Drarario.DownloadResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.size);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_totalSize(IntPtr l) {
		try {
			Drarario.DownloadResponse self=(Drarario.DownloadResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.totalSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.DownloadResponse");
		// The null setter slot makes each field read-only from Lua.
		addMember(l,"errCode",get_errCode,null,true);
		addMember(l,"error",get_error,null,true);
		addMember(l,"size",get_size,null,true);
		addMember(l,"totalSize",get_totalSize,null,true);
		createTypeMetatable(l,null, typeof(Drarario.DownloadResponse));
	}
}
