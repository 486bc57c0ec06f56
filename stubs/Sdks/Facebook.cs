// Stand-in for the Facebook SDK (Facebook.Unity): a sign-in service, not rebuilt; written from the callers in src/.
// Nobody is logged in unless a test's own call to FB.SetUser sets a user; app events are kept in memory, nothing is sent.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Imitates Facebook sign-in in memory: Init marks the SDK ready, a login signs in the account
    /// given to SetUser, API echoes the request back as JSON, and app events are appended to
    /// LoggedEvents.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE,
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string UserId { get; private set; }
        public string TokenString { get; private set; }

        internal AccessToken(string userId, string tokenString)
        {
            UserId = userId;
            TokenString = tokenString;
        }
    }

    public static class FB
    {
        static AccessToken user;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        // What the app logged: (event name, value, parameters).
        public static readonly List<KeyValuePair<string, object>> LoggedEvents = new List<KeyValuePair<string, object>>();

        // Stand-in only: the account that a later login signs in as (null: nobody can sign in).
        public static void SetUser(string userId, string token)
        {
            user = userId == null ? null : new AccessToken(userId, token);
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            // onHideUnity is ignored, and onInitComplete runs before Init returns.
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void ActivateApp()
        {
            LoggedEvents.Add(new KeyValuePair<string, object>("fb_mobile_activate_app", null));
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // No login dialog is shown: the callback runs before this method returns, and a null
            // user gives a cancelled result.
            AccessToken.CurrentAccessToken = user;
            Result result = new Result { AccessToken = user };
            if (user == null)
            {
                result.RawResult = "{\"cancelled\":true}";
            }
            else
            {
                result.RawResult = "{\"user_id\":\"" + user.UserId + "\"}";
            }
            callback(result);
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, IDictionary<string, string> formData)
        {
            Result result = new Result();
            if (!IsLoggedIn)
            {
                result.Error = "not logged in";
            }
            else
            {
                var sb = new System.Text.StringBuilder();
                sb.Append("{\"path\":\"").Append(query).Append("\",\"method\":\"").Append(method)
                  .Append("\",\"id\":\"").Append(AccessToken.CurrentAccessToken.UserId).Append('"');
                if (formData != null)
                {
                    foreach (var kv in formData)
                    {
                        sb.Append(",\"").Append(kv.Key).Append("\":\"").Append(kv.Value).Append('"');
                    }
                }
                result.RawResult = sb.Append('}').ToString();
            }
            callback(result);
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            // valueToSum is dropped, unlike the SDK, which sends it with the event.
            LoggedEvents.Add(new KeyValuePair<string, object>(logEvent, parameters));
        }

        public static void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters)
        {
            // The amount and currency are dropped; the SDK sends both with the purchase.
            LoggedEvents.Add(new KeyValuePair<string, object>("fb_mobile_purchase", parameters));
        }
    }
}
