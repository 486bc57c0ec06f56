/**
 * 第三方 SDK 的统一初始化入口
 **/
public class SDKInterface : GenericSingleton<SDKInterface>
{
    /// <summary>
    /// Initialises each SDK in this order; a throw stops the ones after it.
    /// </summary>
    public void Init()
    {
        FacebookUtil.Instance.Init();
        GooGameUtil.Instance.Init();
        AppFlyer.OnLaunch();
    }
}
