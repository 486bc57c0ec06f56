using System;
using LuaInterface;

namespace SLua
{
	/// <summary>
	/// Turns a Lua argument into a typed C# delegate, with one checkDelegate overload per delegate
	/// type. Every overload splits the same three ways: nil, userdata, or a Lua function.
	/// </summary>
	public class LuaDelegation : LuaObject
	{

		/// <summary>
		/// Gives a null ua for nil, casts userdata, and otherwise wraps the Lua function. The int
		/// from extractFunction is returned unchanged on every path.
		/// </summary>
		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			// Nil yields a null delegate rather than an error.
			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				// Userdata is taken as an existing C# object. as yields null when it is not this
				// delegate type, so a wrong type arrives as a null delegate, not an exception.
				ua = checkObj(l, p) as global::System.Action;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				// The LuaDelegate is read from the stack top (-1), not from p. The pop below
				// removes that same slot.
				LuaObject.checkType(l, -1, out ld);
				// A wrapper built earlier for this Lua function is reused, so one function maps to
				// one delegate instance and a later -= or Remove matches the earlier add. If the
				// cached wrapper was built for another delegate type, as gives null here.
				if (ld.d!=null) {
					ua=ld.d as global::System.Action;
					return fn;
				}
				// Only the path that builds a new wrapper pops the slot. The cached path above
				// returns before reaching it.
				LuaDLL.lua_pop(l, 1);

				// The closure captures the LuaState's main pointer, not the l passed to this call,
				// because it runs whenever C# invokes it, after this call has returned.
				l = LuaState.get(l).L;
				ua = ()=>{
					// errfunc is the error handler's stack index. settop(errfunc-1) drops the
					// handler and whatever pcall left. For example, with top 4 before the call the
					// handler sits at 5, and settop(4) restores the caller's stack.
					var errfunc = LuaObject.pushTry(l);
					ld.pcall(0, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				// Cache before returning so later conversions of the same function take the reuse
				// branch above.
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<global::LoginResult> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<global::LoginResult>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<global::LoginResult>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (global::LoginResult a1)=>{
					var errfunc = LuaObject.pushTry(l);
					// Arguments go above the error handler. The count given to pcall must equal
					// the number of values pushed.
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<Drarario.NetworkEvent> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<Drarario.NetworkEvent>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<Drarario.NetworkEvent>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// Same pattern with one argument. The event value is pushed as is and handed to
				// pcall as 1 argument.
				ua = (Drarario.NetworkEvent a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<LuaTable> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<LuaTable>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<LuaTable>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (LuaTable a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<UnityEngine.GameObject> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<UnityEngine.GameObject>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<UnityEngine.GameObject>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (UnityEngine.GameObject a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<UnityEngine.RectTransform> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<UnityEngine.RectTransform>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<UnityEngine.RectTransform>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (UnityEngine.RectTransform a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<bool> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<bool>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<bool>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (bool a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<float> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<float>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<float>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (float a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<int> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<int>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<int>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (int a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<string> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<string>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<string>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (string a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<Drarario.DownloadTask, Drarario.DownloadResponse> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<Drarario.DownloadTask, Drarario.DownloadResponse>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<Drarario.DownloadTask, Drarario.DownloadResponse>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (Drarario.DownloadTask a1, Drarario.DownloadResponse a2)=>{
					var errfunc = LuaObject.pushTry(l);
					// Pushed in parameter order, so the Lua function receives a1 then a2, and
					// pcall gets 2.
					pushValue(l,a1);
					pushValue(l,a2);
					ld.pcall(2, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<UnityEngine.GameObject, UnityEngine.Vector2> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<UnityEngine.GameObject, UnityEngine.Vector2>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<UnityEngine.GameObject, UnityEngine.Vector2>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// The Vector2 goes second, after the GameObject, matching the delegate's parameter
				// order.
				ua = (UnityEngine.GameObject a1, UnityEngine.Vector2 a2)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					ld.pcall(2, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<int, string> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<int, string>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<int, string>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (int a1, string a2)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					ld.pcall(2, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<Drarario.DownloadTask, int, int> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<Drarario.DownloadTask, int, int>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<Drarario.DownloadTask, int, int>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// Three pushes in declaration order, so the count passed to pcall is 3.
				ua = (Drarario.DownloadTask a1, int a2, int a3)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					pushValue(l,a3);
					ld.pcall(3, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Action<string, int, string> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Action<string, int, string>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Action<string, int, string>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (string a1, int a2, string a3)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					pushValue(l,a3);
					ld.pcall(3, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::UnityEngine.Application.AdvertisingIdentifierCallback ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::UnityEngine.Application.AdvertisingIdentifierCallback;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::UnityEngine.Application.AdvertisingIdentifierCallback;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// The lambda's parameters (string, bool, string) must match
				// AdvertisingIdentifierCallback's signature for the assignment to compile.
				ua = (string a1, bool a2, string a3)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					pushValue(l,a3);
					ld.pcall(3, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::UnityEngine.Camera.CameraCallback ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::UnityEngine.Camera.CameraCallback;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::UnityEngine.Camera.CameraCallback;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// CameraCallback hands over the Camera, which becomes the single Lua argument.
				ua = (UnityEngine.Camera a1)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					ld.pcall(1, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::UnityEngine.Events.UnityAction ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::UnityEngine.Events.UnityAction;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::UnityEngine.Events.UnityAction;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				// UnityAction takes no parameters, so nothing is pushed and pcall gets 0.
				ua = ()=>{
					var errfunc = LuaObject.pushTry(l);
					ld.pcall(0, errfunc);
					LuaDLL.lua_settop(l, errfunc-1);
				};
				ld.d = ua;
				return fn;
			}


		}


		internal static int checkDelegate (System.IntPtr l, int p, out global::UnityEngine.UI.InputField.OnValidateInput ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::UnityEngine.UI.InputField.OnValidateInput;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::UnityEngine.UI.InputField.OnValidateInput;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = (string a1, int a2, char a3)=>{
					var errfunc = LuaObject.pushTry(l);
					pushValue(l,a1);
					pushValue(l,a2);
					pushValue(l,a3);
					ld.pcall(3, errfunc);
					// The return value is read from errfunc+1, the first slot above the handler.
					// It must be read before settop discards it, and only that first result is
					// used.
					char ret;
					LuaObject.checkType(l,errfunc+1,out ret);
					
					LuaDLL.lua_settop(l, errfunc-1);
					return ret;
				};
				ld.d = ua;
				return fn;
			}


		}


		/// <summary>
		/// The Lua function's first result is converted to bool through checkType before the stack
		/// is reset.
		/// </summary>
		internal static int checkDelegate (System.IntPtr l, int p, out global::System.Func<bool> ua)
		{
			var fn = LuaObject.extractFunction(l, p);

			if (LuaDLL.lua_isnil(l, p))
			{
				ua = null;
				return fn;
			}
			else if (LuaDLL.lua_isuserdata(l, p) == 1)
			{
				ua = checkObj(l, p) as global::System.Func<bool>;
				return fn;
			}
			else
			{
				LuaDelegate ld;
				LuaObject.checkType(l, -1, out ld);
				if (ld.d!=null) {
					ua=ld.d as global::System.Func<bool>;
					return fn;
				}
				LuaDLL.lua_pop(l, 1);

				l = LuaState.get(l).L;
				ua = ()=>{
					var errfunc = LuaObject.pushTry(l);
					ld.pcall(0, errfunc);
					bool ret;
					// Read before the settop below, which would drop the result.
					LuaObject.checkType(l,errfunc+1,out ret);
					
					LuaDLL.lua_settop(l, errfunc-1);
					return ret;
				};
				ld.d = ua;
				return fn;
			}


		}


	}
}
