// Stand-in for the AppsFlyer SDK: a tracking service, not rebuilt; written from the callers in src/.
// Calls are kept in memory; nothing is sent.
using System.Collections.Generic;

public class AppsFlyer
{
    public static string DevKey { get; private set; }
    public static string AppId { get; private set; }
    public static string CustomerUserId { get; private set; }

    // What was tracked: (event name, values).
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> TrackedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void setAppsFlyerKey(string key)
    {
        DevKey = key;
    }

    public static void setAppID(string appId)
    {
        AppId = appId;
    }

    public static void setCustomerUserID(string id)
    {
        CustomerUserId = id;
    }

    public static void trackAppLaunch()
    {
        TrackedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>("af_app_launch", null));
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        TrackedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues));
    }
}
