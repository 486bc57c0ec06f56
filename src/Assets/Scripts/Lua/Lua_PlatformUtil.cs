using SLua;
using System;
using LuaInterface;
/// <summary>
/// Lua binding for PlatformUtil. Every wrapper keeps one return protocol: push true as a success
/// flag, push any result after it, and return how many values were pushed. An exception is caught
/// and handed to LuaObject.error, and its return value is used as the count instead.
/// </summary>
public class Lua_PlatformUtil : LuaObject {
    public Lua_PlatformUtil()
    {
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            // Lua can build an instance, although every other member registered below is static.
            PlatformUtil o = new PlatformUtil();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPlatformType_s(IntPtr l) {
        try {
            int o = PlatformUtil.GetPlatformType();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetPlatformName_s(IntPtr l) {
        try {
            string o = PlatformUtil.GetPlatformName();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getShortVersion_s(IntPtr l) {
        try {
            string o = PlatformUtil.getShortVersion();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int showNativeAlert_s(IntPtr l) {
        try {
            string a1;
            // Both strings are positional: slot 1 goes to the first parameter and slot 2 to the
            // second.
            LuaObject.checkType(l,1,out a1);
            string a2;
            LuaObject.checkType(l,2,out a2);
            PlatformUtil.showNativeAlert(a1,a2);
            // Void calls push only the success flag, so Lua receives one value here, not two.
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetDeviceToken_s(IntPtr l) {
        try {
            string o = PlatformUtil.GetDeviceToken();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onRegister_s(IntPtr l) {
        try {
            string a1;
            LuaObject.checkType(l,1,out a1);
            PlatformUtil.onRegister(a1);
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onLogin_s(IntPtr l) {
        try {
            string a1;
            LuaObject.checkType(l,1,out a1);
            PlatformUtil.onLogin(a1);
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onCreateRole_s(IntPtr l) {
        try {
            string a1;
            LuaObject.checkType(l,1,out a1);
            PlatformUtil.onCreateRole(a1);
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onPay_s(IntPtr l) {
        try {
            // The five arguments are read by stack position as string, string, int, string,
            // string. Lua must pass them in exactly that order, with slot 3 holding a number.
            string a1;
            LuaObject.checkType(l,1,out a1);
            string a2;
            LuaObject.checkType(l,2,out a2);
            int a3;
            LuaObject.checkType(l,3,out a3);
            string a4;
            LuaObject.checkType(l,4,out a4);
            string a5;
            LuaObject.checkType(l,5,out a5);
            PlatformUtil.onPay(a1,a2,a3,a4,a5);
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int clearBadgeNumber_s(IntPtr l) {
        try {
            PlatformUtil.clearBadgeNumber();
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getIDFA_s(IntPtr l) {
        try {
            string o = PlatformUtil.getIDFA();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    public static void reg(IntPtr l) {
        // All static wrappers go into the "PlatformUtil" table first. createTypeMetatable runs
        // last and attaches the constructor.
        LuaObject.getTypeTable(l,"PlatformUtil");
        LuaObject.addMember(l,GetPlatformType_s);
        LuaObject.addMember(l,GetPlatformName_s);
        LuaObject.addMember(l,getShortVersion_s);
        LuaObject.addMember(l,showNativeAlert_s);
        LuaObject.addMember(l,GetDeviceToken_s);
        LuaObject.addMember(l,onRegister_s);
        LuaObject.addMember(l,onLogin_s);
        LuaObject.addMember(l,onCreateRole_s);
        LuaObject.addMember(l,onPay_s);
        LuaObject.addMember(l,clearBadgeNumber_s);
        LuaObject.addMember(l,getIDFA_s);
        LuaObject.createTypeMetatable(l,constructor, typeof(PlatformUtil));
    }
}
