/*
 * Binds Drarario.DownloadTask for Lua, so scripts can create a task, read and write its id, paths
 * and response, and attach callbacks. Getters push true and the value and return 2. Setters take
 * the task with checkSelf and the new value from position 2, assign it, and return 1 with only the
 * flag. The callback fields can be assigned, added to or removed from, but not read.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Drarario_DownloadTask : LuaObject {
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Drarario.DownloadTask o;
			o=new Drarario.DownloadTask();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_taskID(IntPtr l) {
		try {
			// The cast throws if position 1 holds an object of another type, and error(l,e) then
			// answers.
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.taskID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_taskID(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.Int32 v;
			// Position 1 holds the task itself, so the value is read from 2.
			checkType(l,2,out v);
			self.taskID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_srcPath(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.srcPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_srcPath(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.srcPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_savePath(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.savePath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_savePath(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.savePath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_response(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.response);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_response(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			Drarario.DownloadResponse v;
			// The response assigned here is a DownloadResponse, whose fields Lua can only read
			// through its own binding.
			checkType(l,2,out v);
			self.response=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onProgress(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.Action v;
			// checkDelegate also returns an op code: 0 replaces the handler, 1 adds to it and 2
			// removes it. For example, op 1 on a task that already has a progress handler leaves
			// both to run. Any other code leaves the field as it was and still pushes true.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onProgress=v;
			else if(op==1) self.onProgress+=v;
			else if(op==2) self.onProgress-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onSucceed(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.Action v;
			// Same op handling as onProgress, for onSucceed.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onSucceed=v;
			else if(op==1) self.onSucceed+=v;
			else if(op==2) self.onSucceed-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onFailed(IntPtr l) {
		try {
			Drarario.DownloadTask self=(Drarario.DownloadTask)checkSelf(l);
			System.Action v;
			// Same op handling, for onFailed.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFailed=v;
			else if(op==1) self.onFailed+=v;
			else if(op==2) self.onFailed-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Drarario.DownloadTask");
		addMember(l,"taskID",get_taskID,set_taskID,true);
		addMember(l,"srcPath",get_srcPath,set_srcPath,true);
		addMember(l,"savePath",get_savePath,set_savePath,true);
		// The null getter makes the callbacks write-only from Lua.
		addMember(l,"onProgress",null,set_onProgress,true);
		addMember(l,"onSucceed",null,set_onSucceed,true);
		addMember(l,"onFailed",null,set_onFailed,true);
		addMember(l,"response",get_response,set_response,true);
		createTypeMetatable(l,constructor, typeof(Drarario.DownloadTask));
	}
}
