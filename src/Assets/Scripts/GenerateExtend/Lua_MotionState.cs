using System;
using LuaInterface;
using SLua;
public class Lua_MotionState : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"MotionState");
		// These numbers must equal the C# MotionState values, because enums cross to Lua as plain
		// integers.
		addMember(l,0,"Normal");
		addMember(l,1,"Idle");
		addMember(l,2,"Run");
		addMember(l,3,"Dead");
		addMember(l,4,"Attack");
		addMember(l,5,"Jump");
		addMember(l,6,"Hurt");
		addMember(l,7,"Skill");
		addMember(l,8,"Win");
		addMember(l,9,"Lost");
		addMember(l,10,"ReBirth");
		addMember(l,11,"Walk");
		addMember(l,-1,"Invalid");
		// Pops the enum table getEnumTable pushed.
		LuaDLL.lua_pop(l, 1);
	}
}
