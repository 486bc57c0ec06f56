using System;
using UnityEngine;
using SLua;

namespace SLua
{
    [LuaBinder(3)]
    public class BindCustom
    {
        /// <summary>
        /// Each reg delegate registers one exported C# type with the Lua state passed in as the
        /// IntPtr. A type left out of this array cannot be reached from Lua scripts.
        /// </summary>
        public static Action<IntPtr>[] GetBindList()
        {
            // Adding an entry requires a matching Lua_ wrapper class with a static reg method
            // taking IntPtr.
            Action<IntPtr>[] list = new Action<IntPtr>[]{
		Lua_FrameAnimation.reg,
		Lua_LuaProxy.reg,
		Lua_Label.reg,
		Lua_Localization.reg,
		Lua_Drarario_Log.reg,
		Lua_Drarario_HttpManager.reg,
		Lua_Drarario_DownloadManager.reg,
		Lua_Drarario_DownloadTask.reg,
		Lua_Drarario_HttpDownloader.reg,
		Lua_Drarario_DownloadResponse.reg,
		Lua_Drarario_DownLoadErrCode.reg,
		Lua_Drarario_ResManager.reg,
		Lua_PlatformUtil.reg,
		Lua_Drarario_FileUtil.reg,
		Lua_Drarario_Constant.reg,
		Lua_ImageCache.reg,
		Lua_SnapScroll.reg,
		Lua_Drarario_GUIBuilding.reg,
		Lua_DOTweenUtils.reg,
		Lua_Drarario_AudioManager.reg,
		Lua_Drarario_LazyImage.reg,
		Lua_Drarario_LazyEntityImage.reg,
		Lua_Gradient.reg,
		Lua_Drarario_NetworkManager.reg,
		Lua_Drarario_NetworkEventType.reg,
		Lua_Drarario_NetworkEvent.reg,
		Lua_Drarario_PosTransform.reg,
		Lua_MotionController.reg,
		Lua_MotionState.reg,
		Lua_Drarario_DragEvent_TriggerEvent.reg,
		Lua_Colors.reg,
		Lua_PoolUtils.reg,
		Lua_DG_Tweening_Ease.reg,
		Lua_SpriteAnimation.reg,
		Lua_TShowManager.reg,
		Lua_RechargeManager.reg,
		Lua_LocalMsg.reg,
		Lua_Drarario_TextMeshProUtils.reg,
		Lua_Drarario_ResourcesUtils.reg,
		Lua_Drarario_TalkingDataGAManager.reg,
		Lua_Drarario_DragDropEvent.reg,
		Lua_Drarario_AppManager.reg,
		Lua_UnityEngine_ParticleSystem.reg,
		Lua_SpineUI.reg,
		Lua_Spine3D.reg,
		Lua_InputFieldUtils.reg,
		Lua_SlotMachine.reg,
		Lua_HomeAvatar.reg,
		Lua_MapManager.reg,
		Lua_RotateEffect.reg,
		Lua_PressEvent.reg,
		Lua_SoftMaskScript.reg,
		Lua_ParticleExtensions.reg,
		Lua_ChannelManager.reg,
		Lua_FacebookUtil.reg,
		Lua_GooGameUtil.reg,
		Lua_AppFlyer.reg,
		Lua_PayParams.reg,
		Lua_SDKInterface.reg,
		Lua_ExtraGameData.reg,
		Lua_LoginResult.reg,
		Lua_SDKInterfaceAndroid.reg,
        };
            return list;
        }
    }
}
