using UnityEngine;

/**
 * 平台相关的接口, 在本机上由引擎的 Application 回答
 **/
public class PlatformUtil
{
    /// <summary>
    /// The integer value of Unity's RuntimePlatform enum.
    /// </summary>
    public static int GetPlatformType()
    {
        return (int)Application.platform;
    }

    public static string GetPlatformName()
    {
        return Application.platform.ToString();
    }

    public static string getShortVersion()
    {
        return Application.version;
    }

    public static string getLanguage()
    {
        return Application.systemLanguage.ToString();
    }

    /// <summary>
    /// Only logs; no dialog is shown.
    /// </summary>
    public static void showNativeAlert(string title, string message)
    {
        Debug.Log("[Alert] " + title + ": " + message);
    }

    /// <summary>
    /// Always empty here.
    /// </summary>
    public static string GetDeviceToken()
    {
        return string.Empty;
    }

    /// <summary>
    /// These callbacks only log.
    /// </summary>
    public static void onRegister(string account)
    {
        Debug.Log("[Platform] register " + account);
    }

    public static void onLogin(string account)
    {
        Debug.Log("[Platform] login " + account);
    }

    public static void onCreateRole(string role)
    {
        Debug.Log("[Platform] create role " + role);
    }

    public static void onPay(string account, string orderId, int amount, string currency, string payType)
    {
        Debug.Log("[Platform] pay " + account + " " + orderId + " " + amount + " " + currency + " " + payType);
    }

    /// <summary>
    /// Does nothing here.
    /// </summary>
    public static void clearBadgeNumber()
    {
    }

    /// <summary>
    /// Always empty here.
    /// </summary>
    public static string getIDFA()
    {
        return string.Empty;
    }
}
