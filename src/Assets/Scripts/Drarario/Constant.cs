using System;
using System.Collections.Generic;

using UnityEngine;

namespace Drarario
{
    /// <summary>
    /// Build-wide settings and locale selection.
    /// </summary>
    public class Constant
    {
        public static string ASSET_SERVER_ROOT  = "not set";

        public static string SERVER_ROOT    ="http://game.server.example";


        public static string CHAT_SERVER = "chat.server.example";



		static HashSet<string> langs = new HashSet<string>();

		static string locale = string.Empty;

		/// <summary>
		/// Maps system languages to locale codes. A language missing here, or unsupported, falls
		/// back to the first supported locale.
		/// </summary>
		static Dictionary<SystemLanguage, string> _sysLangMap = new Dictionary<SystemLanguage, string>(){
			{ SystemLanguage.ChineseSimplified, "zh_cn" },
			{ SystemLanguage.ChineseTraditional, "zh_tw" },
			{ SystemLanguage.Korean, "ko_kr" },
		};

        public static HashSet<string> SupportedLanguages
        {
			get
            {
				// Filled on the first read; later reads return the same set.
				if (langs.Count != 0)
                {
					return langs;
				}

				langs.Clear();
				langs.Add("zh_cn");

				if (langs.Count == 0)
        		{
					langs.Add("zh_cn");
				}

				return langs;
			}
		}

        public static string LuaVersion
        {
            get;
            set;
        }

        public static bool IsDev
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first locale in the set's enumeration order. Throws if the set is empty.
        /// </summary>
        static string GetFirst()
        {
            foreach (var item in Constant.SupportedLanguages)
            {
                return item;
            }
            throw new Exception("Supported language is empty!");
        }

		public static bool IsMutiLanguage
		{
			get
			{
				return Constant.SupportedLanguages.Count > 1;
			}
		}

		public static string Locale
		{
			get
			{
				// A stored value longer than four characters loses its first four; e.g. abcdzh_cn
				// becomes zh_cn.
				string s = PlayerPrefs.GetString("Device_lang");

				if (s != null && s.Length > 4)
				{
					s = s.Substring(4);
				}

				// A supported stored value wins over the cached locale, and it is read again on
				// every call.
				if (SupportedLanguages.Contains(s))
				{
					return s;
				}

				if (locale.Length != 0)
				{
					return locale;
				}

				// With one supported locale no detection is needed. Either result is cached in
				// locale for later calls.
				if (Constant.SupportedLanguages.Count == 1)
				{
					locale = GetFirst();
				}
				else
				{
					locale = AutoDetectLanuage();
				}
				return locale;
			}
            set
            {
				// Unsupported values are ignored. A supported stored Device_lang still takes
				// precedence over a value set here.
				if (!Constant.SupportedLanguages.Contains(value))
                {
					return;
				}

				locale = value;
			}
		}

		private static string AutoDetectLanuage()
		{
			SystemLanguage sysLang = Application.systemLanguage;

			// On iOS the platform language string decides between simplified and traditional
			// Chinese. Any other value keeps Application.systemLanguage.
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				string lang = PlatformUtil.getLanguage();
				if(lang.StartsWith("zh-Hans"))
					sysLang = SystemLanguage.ChineseSimplified;
				else if(lang.StartsWith("zh-Hant"))
					sysLang = SystemLanguage.ChineseTraditional;
			}

			string preferredLanguage = GetFirst();

			foreach (var kv in _sysLangMap)
			{
				if (sysLang == kv.Key && Constant.SupportedLanguages.Contains(kv.Value))
				{
					preferredLanguage = kv.Value;
					break;
				}
			}

			return preferredLanguage;
		}

		static public void SetAssetUrl(string cdnUrl)
		{
		    Constant.ASSET_SERVER_ROOT   = cdnUrl;
		}

        public static bool CanUpdate()
        {
            return true;
        }

        public static bool IsUseOBB()
        {
            return true;
        }

        static DateTime s_time1970 = new DateTime(1970, 1, 1);

		/// <summary>
		/// Milliseconds since the Unix epoch in UTC, as a double; e.g. 1.5 seconds past the epoch
		/// gives 1500.
		/// </summary>
		static public double GetMillisecondsSince1970()
        {
			return (DateTime.UtcNow - s_time1970).TotalMilliseconds;
        }

        public static bool IsNeedAdTracking()
        {
            return true;
        }

        public static string GetChannel()
        {
            return "STORE";
        }

        public static string GetStore()
        {
            return "cnstore";
        }

        public static string GetEnv()
        {
            return "ENV_PROD";
        }

        public static string GetTalkingDataBIID()
        {
            return "YOUR_TALKINGDATA_APP_ID";
        }

        public static string GetTalkingDataAdTrackingID()
        {
            return "YOUR_TALKINGDATA_APP_ID";
        }
    }
}
