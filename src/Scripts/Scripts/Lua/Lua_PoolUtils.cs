using SLua;
using System;
using UnityEngine;
using LuaInterface;
/// <summary>
/// error, checkType and pushValue are called unqualified here. They are the inherited LuaObject
/// members that the other bindings call with the LuaObject prefix.
/// </summary>
public class Lua_PoolUtils : LuaObject {
    public Lua_PoolUtils()
    {
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            PoolUtils o = new PoolUtils();
            LuaObject.pushValue(l,true);
            LuaObject.pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DespawnAll_s(IntPtr l) {
        try {
            PoolUtils.DespawnAll();
            LuaObject.pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Spawn_s(IntPtr l) {
        try {
            // The argument count from the Lua stack drives overload selection below.
            int count = LuaDLL.lua_gettop(l);
            // The string overload is tried before the GameObject one. A call matching neither
            // pushes false plus a message instead of throwing, so Lua has to check the first
            // returned value.
            if (matchType(l,count,1,typeof(string),typeof(EPoolType))){
                string a1;
                checkType(l,1,out a1);
                EPoolType a2;
                checkEnum<EPoolType>(l,2,out a2);
                UnityEngine.GameObject o = PoolUtils.Spawn(a1,a2);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            else if (matchType(l,count,1,typeof(UnityEngine.GameObject),typeof(EPoolType))){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                EPoolType a2;
                checkEnum<EPoolType>(l,2,out a2);
                UnityEngine.GameObject o = PoolUtils.Spawn(a1,a2);
                pushValue(l,true);
                pushValue(l,o);
                return 2;
            }
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Despawn_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);
            // The overload is chosen by argument count alone. Two arguments mean (GameObject,
            // EPoolType), and three insert a float between them. Any other count falls through to
            // the false-plus-message result.
            if (count==2){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                EPoolType a2;
                checkEnum<EPoolType>(l,2,out a2);
                PoolUtils.Despawn(a1,a2);
                pushValue(l,true);
                return 1;
            }
            else if (count==3){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                System.Single a2;
                checkType(l,2,out a2);
                EPoolType a3;
                checkEnum<EPoolType>(l,3,out a3);
                PoolUtils.Despawn(a1,a2,a3);
                pushValue(l,true);
                return 1;
            }
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Destroy_s(IntPtr l) {
        try {
            string a1;
            checkType(l,1,out a1);
            EPoolType a2;
            checkEnum<EPoolType>(l,2,out a2);
            // Lua receives the success flag followed by Destroy's own bool. A false second value
            // means Destroy returned false, not that the call failed.
            System.Boolean o = PoolUtils.Destroy(a1,a2);
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoadPrefab_s(IntPtr l) {
        try {
            string a1;
            checkType(l,1,out a1);
            EPoolType a2;
            checkEnum<EPoolType>(l,2,out a2);
            UnityEngine.GameObject o = PoolUtils.LoadPrefab(a1,a2);
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    public static void reg(IntPtr l) {
        LuaObject.getTypeTable(l,"PoolUtils");
        LuaObject.addMember(l,DespawnAll_s);
        LuaObject.addMember(l,Spawn_s);
        LuaObject.addMember(l,Despawn_s);
        LuaObject.addMember(l,Destroy_s);
        LuaObject.addMember(l,LoadPrefab_s);
        LuaObject.createTypeMetatable(l,constructor, typeof(PoolUtils));
    }
}
