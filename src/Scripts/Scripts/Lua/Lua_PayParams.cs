using SLua;
using System;
using LuaInterface;
/// <summary>
/// Lua binding for PayParams, exposing thirteen fields as read/write properties. Getters return two
/// values, the success flag and the field. Setters return only the flag, so an assignment from Lua
/// yields nothing beyond success.
/// </summary>
public class Lua_PayParams : LuaObject {
    public Lua_PayParams()
    {
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            PayParams o = new PayParams();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Create_s(IntPtr l) {
        try {
            // This path goes through PayParams.Create. Only the constructor wrapper calls the
            // parameterless constructor directly, so the two ways of getting an instance from Lua
            // are separate.
            PayParams o = PayParams.Create();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_buyNum(IntPtr l) {
        try {
            // The instance is the only argument a getter reads. The field value is pushed after
            // the success flag.
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.buyNum);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_buyNum(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            // Slot 1 holds the instance that checkSelf took, so the value being assigned sits at
            // slot 2. The same layout applies to every setter in this class.
            LuaObject.checkType(l, 2, out v);
            // The field is written only after slot 2 has been read into v. A value that cannot be
            // read as an int leaves buyNum unchanged.
            o.buyNum = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_coinNum(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.coinNum);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_coinNum(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            LuaObject.checkType(l, 2, out v);
            o.coinNum = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_price(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.price);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_price(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            // price is held as an int, like buyNum and coinNum, so Lua passes a whole number.
            LuaObject.checkType(l, 2, out v);
            o.price = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_productId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.productId);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_productId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            // String setters follow the same slot-2 pattern as the int ones; only the type of v
            // differs.
            LuaObject.checkType(l, 2, out v);
            o.productId = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_productName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.productName);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_productName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            o.productName = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_productDesc(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.productDesc);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_productDesc(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            o.productDesc = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_roleId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.roleId);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_roleId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            o.roleId = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_roleName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.roleName);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_roleName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            o.roleName = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_roleLevel(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.roleLevel);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_roleLevel(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            // roleLevel, serverId and vip are int fields; the other role and server fields are
            // strings.
            LuaObject.checkType(l, 2, out v);
            o.roleLevel = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_serverId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.serverId);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_serverId(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            LuaObject.checkType(l, 2, out v);
            o.serverId = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_serverName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.serverName);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_serverName(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            o.serverName = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_vip(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.vip);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_vip(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            int v;
            LuaObject.checkType(l, 2, out v);
            o.vip = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_extension(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o.extension);
            return 2;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_extension(IntPtr l) {
        try {
            PayParams o = (PayParams)LuaObject.checkSelf(l);
            string v;
            LuaObject.checkType(l, 2, out v);
            // extension is a free-form string field set the same way as the other string
            // properties.
            o.extension = v;
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return LuaObject.error(l,e);
        }
    }
    public static void reg(IntPtr l) {
        LuaObject.getTypeTable(l,"PayParams");
        LuaObject.addMember(l,Create_s);
        // Each property is registered under the name Lua scripts use, paired with its getter and
        // setter. Renaming the string changes what Lua must write, independent of the C# field
        // name.
        LuaObject.addMember(l,"buyNum",get_buyNum,set_buyNum,true);
        LuaObject.addMember(l,"coinNum",get_coinNum,set_coinNum,true);
        LuaObject.addMember(l,"price",get_price,set_price,true);
        LuaObject.addMember(l,"productId",get_productId,set_productId,true);
        LuaObject.addMember(l,"productName",get_productName,set_productName,true);
        LuaObject.addMember(l,"productDesc",get_productDesc,set_productDesc,true);
        LuaObject.addMember(l,"roleId",get_roleId,set_roleId,true);
        LuaObject.addMember(l,"roleName",get_roleName,set_roleName,true);
        LuaObject.addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
        LuaObject.addMember(l,"serverId",get_serverId,set_serverId,true);
        LuaObject.addMember(l,"serverName",get_serverName,set_serverName,true);
        LuaObject.addMember(l,"vip",get_vip,set_vip,true);
        LuaObject.addMember(l,"extension",get_extension,set_extension,true);
        // Runs last, after Create and all property entries are in the table, and binds the
        // constructor to typeof(PayParams).
        LuaObject.createTypeMetatable(l,constructor, typeof(PayParams));
    }
}
