using System;
using System.Collections.Generic;
using System.Globalization;
using SLua;

public class AppFlyer
{

    static bool isInit = false;
    /// <summary>
    /// Every public method calls this first, so callers need no setup step. The flag keeps the keys
    /// from being set again.
    /// </summary>
    public static void Init()
    {
        if (isInit)
        {
            return;
        }

        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
        AppsFlyer.setAppID("YOUR_APP_ID");

        isInit = true;
    }

	public static void SetUserId(int id)
	{
		Init();
		AppsFlyer.setCustomerUserID(id.ToString());
	}

	public static void OnLaunch()
	{
		Init();
		AppsFlyer.trackAppLaunch();
	}

    public static void TrackRichEvent(string key, LuaTable table)
    {
        Init();
        Dictionary<string, string> dic = new Dictionary<string, string>();
        foreach(LuaTable.TablePair pair in table)
        {
            // Invariant culture keeps 1.5 as "1.5" in any locale. Keys that give the same string,
            // such as 1 and "1", make Add throw.
            dic.Add(pair.key.ToString(), Convert.ToString(pair.value, CultureInfo.InvariantCulture));
        }

        AppsFlyer.trackRichEvent(key, dic);
    }

    public static void OnPay(string cur, float amount)
    {
		Init();

		Dictionary<String, String> eventValue = new Dictionary<string, string> ();

		eventValue.Add ("af_currency", cur);
		eventValue.Add ("af_revenue", amount.ToString (CultureInfo.InvariantCulture));
		AppsFlyer.trackRichEvent ("af_purchase", eventValue);
    }
}
