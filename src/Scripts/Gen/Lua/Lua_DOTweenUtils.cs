/*
 * Exposes DOTweenUtils's static tween helpers to Lua. Each _s wrapper reads its arguments from
 * fixed Lua stack positions starting at 1, converting them with checkType, with checkEnum for
 * DG.Tweening enums and with LuaDelegation.checkDelegate for the trailing Action callback. It then
 * calls the helper of the same name, pushes true and returns 1. An exception during conversion or
 * the call becomes error(l,e) instead of reaching Lua. reg adds every wrapper to the DOTweenUtils
 * type table and then creates the metatable with the constructor wrapper.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_DOTweenUtils : LuaObject {
	/// <summary>
	/// Lua-side construction pushes the success flag and then the new instance, returning 2 so Lua
	/// receives both.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			DOTweenUtils o;
			o=new DOTweenUtils();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// A failed conversion, or a throw from the constructor, ends here; the result of
			// error(l,e) is what the function returns.
			return error(l,e);
		}
	}
	/// <summary>
	/// Kill takes only a Transform at position 1; like every static wrapper here, it gives the Lua
	/// caller nothing but the success flag.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Kill_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			DOTweenUtils.Kill(a1);
			pushValue(l,true);
			// Only the flag was pushed, hence 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// MoveTo expects five arguments in order: Transform, Vector3, float, Ease, Action.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveTo_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			// The Ease arrives as an enum number; a value from the DG.Tweening.Ease table, such as
			// 1 for Linear, fits here.
			checkEnum(l,4,out a4);
			System.Action a5;
			// The callback comes last; checkDelegate turns the Lua function at position 5 into a
			// System.Action before the call.
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.MoveTo(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Exceptions thrown inside DOTweenUtils.MoveTo are caught here too, so Lua sees an
			// error result rather than a crash in the host.
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout as MoveTo_s, forwarded to LocalMoveTo.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalMoveTo_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.LocalMoveTo(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// LocalMoveX takes a float at position 2 where MoveTo takes a Vector3; the Ease stays at 4 and
	/// the callback at 5.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalMoveX_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.LocalMoveX(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Float-target variant for LocalMoveY, laid out like LocalMoveX_s.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalMoveY_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.LocalMoveY(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// AnchorY takes a RectTransform at position 1, then float, float, Ease and Action.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AnchorY_s(IntPtr l) {
		try {
			UnityEngine.RectTransform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.AnchorY(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Mirror of AnchorY_s for AnchorX, with the same argument order.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AnchorX_s(IntPtr l) {
		try {
			UnityEngine.RectTransform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.AnchorX(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Scale takes a Vector3 at position 2, while ScaleX and ScaleY below take a float there.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Scale_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.Scale(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Float variant: Transform, float, float, Ease, Action, forwarded to ScaleX.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScaleX_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.ScaleX(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as ScaleX_s, forwarded to ScaleY.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ScaleY_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			DG.Tweening.Ease a4;
			checkEnum(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.ScaleY(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// LocalRotate takes six arguments and no Ease: Transform, Vector3, float, int, a LoopType at
	/// position 5 and the callback at 6.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalRotate_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			DG.Tweening.LoopType a5;
			// LoopType is read with checkEnum, the same way as Ease.
			checkEnum(l,5,out a5);
			System.Action a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			DOTweenUtils.LocalRotate(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ShakePosition takes seven arguments, alternating float and int after the Transform: float,
	/// int, float, int, float, then the Action at 7.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakePosition_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Action a7;
			LuaDelegation.checkDelegate(l,7,out a7);
			DOTweenUtils.ShakePosition(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same seven-argument layout as ShakePosition_s, forwarded to ShakeScale.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakeScale_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Int32 a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Int32 a5;
			checkType(l,5,out a5);
			System.Single a6;
			checkType(l,6,out a6);
			System.Action a7;
			LuaDelegation.checkDelegate(l,7,out a7);
			DOTweenUtils.ShakeScale(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The fade wrappers take four arguments, the target, two floats and the callback at 4; this
	/// one targets a UI Text.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TextFade_s(IntPtr l) {
		try {
			UnityEngine.UI.Text a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.TextFade(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Fade takes a UI Image at position 1.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Fade_s(IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.Fade(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same Image layout as Fade_s, forwarded to ImageFade2.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ImageFade2_s(IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.ImageFade2(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Text layout as in TextFade_s, forwarded to TextFade2.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TextFade2_s(IntPtr l) {
		try {
			UnityEngine.UI.Text a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.TextFade2(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// TextFade3 differs only in taking a TMPro.TextMeshProUGUI at position 1 instead of a UI Text.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TextFade3_s(IntPtr l) {
		try {
			TMPro.TextMeshProUGUI a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.TextFade3(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Color reads an Image at 1, a UnityEngine.Color at 2 and a float at 3 before the callback.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Color_s(IntPtr l) {
		try {
			UnityEngine.UI.Image a1;
			checkType(l,1,out a1);
			UnityEngine.Color a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.Color(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// PunchAnchorPos has the longest mixed list: RectTransform, Vector2, float, int, float, bool,
	/// then the Action at 7.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PunchAnchorPos_s(IntPtr l) {
		try {
			UnityEngine.RectTransform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector2 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Boolean a6;
			checkType(l,6,out a6);
			System.Action a7;
			LuaDelegation.checkDelegate(l,7,out a7);
			DOTweenUtils.PunchAnchorPos(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// RotateQuaternion takes a Transform, a Vector3, a float and the callback, with no Ease.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RotateQuaternion_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.RotateQuaternion(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Jump and LocalJump share one layout: Transform, Vector3, float, int, float, then the
	/// callback at 6.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Jump_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Action a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			DOTweenUtils.Jump(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as Jump_s, forwarded to LocalJump.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalJump_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Single a5;
			checkType(l,5,out a5);
			System.Action a6;
			LuaDelegation.checkDelegate(l,6,out a6);
			DOTweenUtils.LocalJump(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ShakeRotation puts the float before the Vector3: Transform, float, Vector3, int, then the
	/// Action at 5, unlike the other Vector3 wrappers.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShakeRotation_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,3,out a3);
			System.Int32 a4;
			checkType(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.ShakeRotation(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// CameraForcus takes a Camera at 1, a Vector3, two floats and the callback at 5.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CameraForcus_s(IntPtr l) {
		try {
			UnityEngine.Camera a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Action a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			DOTweenUtils.CameraForcus(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// HorizontalScrollRectPos takes a ScrollRect and two floats before the callback.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HorizontalScrollRectPos_s(IntPtr l) {
		try {
			UnityEngine.UI.ScrollRect a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.HorizontalScrollRectPos(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// SliderValue takes a Slider and two floats before the callback.
	/// </summary>
	[SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SliderValue_s(IntPtr l) {
		try {
			UnityEngine.UI.Slider a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			DOTweenUtils.SliderValue(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// The type table is fetched first so that the addMember calls below have a table to fill.
		getTypeTable(l,"DOTweenUtils");
		addMember(l,Kill_s);
		addMember(l,MoveTo_s);
		addMember(l,LocalMoveTo_s);
		addMember(l,LocalMoveX_s);
		addMember(l,LocalMoveY_s);
		addMember(l,AnchorY_s);
		addMember(l,AnchorX_s);
		addMember(l,Scale_s);
		addMember(l,ScaleX_s);
		addMember(l,ScaleY_s);
		addMember(l,LocalRotate_s);
		addMember(l,ShakePosition_s);
		addMember(l,ShakeScale_s);
		addMember(l,TextFade_s);
		addMember(l,Fade_s);
		addMember(l,ImageFade2_s);
		addMember(l,TextFade2_s);
		addMember(l,TextFade3_s);
		addMember(l,Color_s);
		addMember(l,PunchAnchorPos_s);
		addMember(l,RotateQuaternion_s);
		addMember(l,Jump_s);
		addMember(l,LocalJump_s);
		addMember(l,ShakeRotation_s);
		addMember(l,CameraForcus_s);
		addMember(l,HorizontalScrollRectPos_s);
		addMember(l,SliderValue_s);
		// Registration ends with the metatable, which gets the constructor wrapper so Lua can also
		// create instances.
		createTypeMetatable(l,constructor, typeof(DOTweenUtils));
	}
}
