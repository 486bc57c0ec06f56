using System;
using LuaInterface;
using SLua;
using Object = System.Object;
/// <summary>
/// Lua binding for ExtraGameData. Every function pushes true first as a success flag, and the int
/// it returns is the count of values pushed, so the two must change together.
/// </summary>
public class Lua_ExtraGameData : LuaObject {
	/// <summary>
	/// Runs when Lua calls the ExtraGameData type table, because reg passes it to
	/// createTypeMetatable. It reads no arguments, so any given from Lua are ignored.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ExtraGameData o;
			o=new ExtraGameData();
			// The flag comes before the new object, and return 2 counts both.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Every exception, including one from the ExtraGameData constructor, is handed to
			// error(l,e), and its result becomes the return count.
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Create_s(IntPtr l) {
		try {
			ExtraGameData o;
			o=ExtraGameData.Create();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TYPE_SELECT_SERVER(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ExtraGameData.TYPE_SELECT_SERVER);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TYPE_CREATE_ROLE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ExtraGameData.TYPE_CREATE_ROLE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TYPE_ENTER_GAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ExtraGameData.TYPE_ENTER_GAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TYPE_LEVEL_UP(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ExtraGameData.TYPE_LEVEL_UP);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TYPE_EXIT_GAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ExtraGameData.TYPE_EXIT_GAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dataType(IntPtr l) {
		try {
			// Stack index 1 holds the ExtraGameData instance the Lua call was made on.
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dataType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dataType(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			// The new value sits at index 2, after self. If checkType throws, the assignment below
			// never runs and dataType keeps its old value.
			checkType(l,2,out v);
			self.dataType=v;
			pushValue(l,true);
			// Setters push only the flag, so they return 1, not 2.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleID(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleID(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			string v;
			// roleID is read as a string, while serverID and roleLevel are read as int, so Lua
			// callers must pass the matching kind.
			checkType(l,2,out v);
			self.roleID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleName(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleName(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.roleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleLevel(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleLevel(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.roleLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverID(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverID(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.serverID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverName(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverName(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.serverName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_moneyNum(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moneyNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_moneyNum(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.moneyNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleCreateTime(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleCreateTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleCreateTime(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// roleCreateTime and roleLevelUpTime are plain int fields, and any range is left to
			// ExtraGameData.
			self.roleCreateTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleLevelUpTime(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleLevelUpTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleLevelUpTime(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.roleLevelUpTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vip(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vip(IntPtr l) {
		try {
			ExtraGameData self=(ExtraGameData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.vip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
    /// <summary>
    /// The type table is opened first and the metatable created last, with all members added in
    /// between. Instance members pass true and static members pass false.
    /// </summary>
    static public void reg(IntPtr l) {
		getTypeTable(l,"ExtraGameData");
		// Registered by method name, with no explicit Lua name.
		addMember(l,Create_s);
		addMember(l,"TYPE_SELECT_SERVER",get_TYPE_SELECT_SERVER,null,false);
		addMember(l,"TYPE_CREATE_ROLE",get_TYPE_CREATE_ROLE,null,false);
		addMember(l,"TYPE_ENTER_GAME",get_TYPE_ENTER_GAME,null,false);
		addMember(l,"TYPE_LEVEL_UP",get_TYPE_LEVEL_UP,null,false);
		addMember(l,"TYPE_EXIT_GAME",get_TYPE_EXIT_GAME,null,false);
		addMember(l,"dataType",get_dataType,set_dataType,true);
		addMember(l,"roleID",get_roleID,set_roleID,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
		addMember(l,"serverID",get_serverID,set_serverID,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"moneyNum",get_moneyNum,set_moneyNum,true);
		addMember(l,"roleCreateTime",get_roleCreateTime,set_roleCreateTime,true);
		addMember(l,"roleLevelUpTime",get_roleLevelUpTime,set_roleLevelUpTime,true);
		addMember(l,"vip",get_vip,set_vip,true);
		createTypeMetatable(l,constructor, typeof(ExtraGameData));
    }
}
