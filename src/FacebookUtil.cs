using System;
using Facebook;
using SLua;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Drarario;

public class FacebookUtil : MonoBehaviour{

        private FacebookDelegate<IGraphResult> data;

        /// <summary>
        /// Resolves through GameRoot instead of a static field of its own.
        /// </summary>
        public static FacebookUtil Instance {
            get {
                return GameRoot.Instance.facebookUtil;
            }
        }

        public void Init() {
            FB.Init(InitCallback, OnHideUnity);
        }

        /// <summary>
        /// Only the email read permission is requested. The Lua table gets ec = 0 with uid and
        /// token on success; cancel and failure both give ec = 1 with nothing else.
        /// </summary>
        public void Login( Action<LuaTable> callback ) {
            LuaTable t = new LuaTable(LuaEngine.Instance.LuaState);
            var perms = new List<string>(){"email"};
            FB.LogInWithReadPermissions(perms, (ILoginResult result) => {
                // Success is judged by the SDK's login state rather than by fields of result.
                if(FB.IsLoggedIn){
                    var accessToken = AccessToken.CurrentAccessToken;
                    t["ec"] = 0;
                    t["uid"] = accessToken.UserId;
                    t["token"] = accessToken.TokenString;
                    callback(t);
                }else{
                    t["ec"] = 1;
                    callback(t);
                    Log.D("user cancelled login");
                }
            });
        }

        public void Logout() {
            FB.LogOut();
        }


        /// <summary>
        /// Every Lua key and value is turned into a string, so nested tables arrive as their
        /// ToString text. Two keys that stringify alike make Dictionary.Add throw. Any method other
        /// than "get", in any case, is sent as POST. The callback gets 0 with the raw response, or
        /// 1 with the error text.
        /// </summary>
        public void API( string api, string method, LuaTable table, Action<int, string> callback ) {
            Dictionary <string, string> d = new Dictionary <string, string>();
            foreach (LuaTable.TablePair entry in table) {
                d.Add (entry.key.ToString(), entry.value.ToString());
            }

            method = method.ToLower();
            var fbMethod = method.Equals("get")? HttpMethod.GET : HttpMethod.POST;

            FB.API (api, fbMethod, (IGraphResult result) => {
                if (result.Error == null) {
                    callback(0,result.RawResult);
                }else {
                    callback(1,result.Error);
                }
            },d);
        }

        public void TrackEvent(string evtName, float valueToSum, LuaTable t) {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (LuaTable.TablePair entry in t) {
                // Values are passed as the Lua objects themselves, not strings.
                dict.Add (entry.key.ToString (), entry.value);
            }
            FB.LogAppEvent(evtName, valueToSum, dict);
        }

        public void LogPurcharseEvent(float price, string currency, string prdId) {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The product id is embedded in the key, so each product is logged under its own
            // parameter name.
            dict["drarario2_"+prdId] = prdId;
            FB.LogPurchase( price, currency, dict );
        }

        private void InitCallback ()
        {
            if (FB.IsInitialized) {
                // Signal an app activation App Event
                FB.ActivateApp();
            } else {
                Log.E("Failed to Initialize the Facebook SDK");
            }
        }

        /// <summary>
        /// Time stops while the SDK overlay hides the game. On return the time scale is set to 1,
        /// replacing any other scale in effect before.
        /// </summary>
        private void OnHideUnity (bool isGameShown)
        {
            if (!isGameShown) {
                // Pause the game - we will need to hide
                Time.timeScale = 0;
            } else {
                // Resume the game - we're getting focus again
                Time.timeScale = 1;
            }
        }
}
