using System;
using LuaInterface;

namespace SLua
{	
	/// <summary>
	/// Binds UnityEvent&lt;GameObject&gt; methods for Lua. Index 1 holds self, so arguments start
	/// at 2.
	/// </summary>
	public class LuaUnityEvent_UnityEngine_GameObject : LuaObject {
		[SluaMonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static public int AddListener(IntPtr l) { 
			try {
				UnityEngine.Events.UnityEvent<UnityEngine.GameObject> self=checkSelf<UnityEngine.Events.UnityEvent<UnityEngine.GameObject>>(l);
				UnityEngine.Events.UnityAction<UnityEngine.GameObject> a1;
				checkType(l,2,out a1);
				self.AddListener(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) { 
				return error(l,e);
			}
		}
		[SluaMonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static public int RemoveListener(IntPtr l) { 
			try {
				UnityEngine.Events.UnityEvent<UnityEngine.GameObject> self=checkSelf<UnityEngine.Events.UnityEvent<UnityEngine.GameObject>>(l);
				UnityEngine.Events.UnityAction<UnityEngine.GameObject> a1;
				checkType(l,2,out a1);
				// RemoveListener only finds the listener because checkType returns the cached
				// delegate for the same Lua function, the same instance AddListener added.
				self.RemoveListener(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) { 
				return error(l,e);
			}
		}
		[SluaMonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static public int Invoke(IntPtr l) { 
			try {
				UnityEngine.Events.UnityEvent<UnityEngine.GameObject> self=checkSelf<UnityEngine.Events.UnityEvent<UnityEngine.GameObject>>(l);
				UnityEngine.GameObject a1;
				checkType(l,2,out a1);
				self.Invoke(a1);
				pushValue(l,true);
				return 1;
			}
			catch(Exception e) { 
				return error(l,e);
			}
		}
		static public void reg(IntPtr l) {
			getTypeTable(l,typeof(LuaUnityEvent_UnityEngine_GameObject).FullName);
			addMember(l,AddListener);
			addMember(l,RemoveListener);
			addMember(l,Invoke);
			// No constructor is passed here. UnityEventBase is given as the base type.
			createTypeMetatable(l,null, typeof(LuaUnityEvent_UnityEngine_GameObject),typeof(UnityEngine.Events.UnityEventBase));
		}

		/// <summary>
		/// Unlike checkDelegate, luaL_checktype raises a Lua error for anything but a function, so
		/// nil is rejected. It returns true on every path that gets past that check.
		/// </summary>
		static bool checkType(IntPtr l,int p,out UnityEngine.Events.UnityAction<UnityEngine.GameObject> ua) {
			LuaDLL.luaL_checktype(l, p, LuaTypes. LUA_TFUNCTION);
			LuaDelegate ld;
			checkType(l,p,out ld);
			// Reusing the cached wrapper keeps one UnityAction instance per Lua function.
			if (ld.d!=null) {
				ua=ld.d as UnityEngine.Events.UnityAction<UnityEngine.GameObject>;
				return true;
			}
			l = LuaState.get(l).L;
			ua=(v0)=>{
				var errfunc = LuaObject.pushTry(l);
				pushValue(l,v0);
				ld.pcall(1, errfunc);
				LuaDLL.lua_settop(l,errfunc-1);
			};
			ld.d = ua;
			return true;
		}
	}
}
