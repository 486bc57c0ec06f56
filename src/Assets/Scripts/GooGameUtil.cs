using System;
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooGameUtil : MonoBehaviour {

    public static readonly string Ach_10 = "ACHIEVEMENT_10_ID";
    public static readonly string Ach_20 = "ACHIEVEMENT_20_ID";
    public static readonly string Ach_30 = "ACHIEVEMENT_30_ID";
    public static readonly string Ach_40 = "ACHIEVEMENT_40_ID";
    public static readonly string Ach_50 = "ACHIEVEMENT_50_ID";

    /// <summary>
    /// Resolves through GameRoot on each access, so GameRoot must exist.
    /// </summary>
    public static GooGameUtil Instance {
        get { return GameRoot.Instance.gooGameUtil; }
    }

	/// <summary>
	/// Runs before Login so that Activate uses this configuration (email, ID token, server auth
	/// code).
	/// </summary>
	public void Init() {
        var config = new PlayGamesClientConfiguration.Builder()
            .RequestEmail()
            .RequestServerAuthCode(false)
            .RequestIdToken()
            .Build();
        PlayGamesPlatform.InitializeInstance(config);
	}

    /// <summary>
    /// finish is optional and receives the authentication result.
    /// </summary>
    public void Login(Action<bool> finish = null) {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success => {
            // Logs only whether an auth code is present, never the code itself.
            Debug.Log(">>> LOGIN IN >>> " + success.ToString() + ">>> authCode received = " + !string.IsNullOrEmpty(PlayGamesPlatform.Instance.GetServerAuthCode()));
            if (finish != null) { finish(success); }
        } );
    }

    public void Logout() {
        if (Social.localUser.authenticated) {
            Debug.Log(">>> Logout ... <<<");
            PlayGamesPlatform.Instance.SignOut();
        }
    }

    /// <summary>
    /// Returns an empty string when the user is not signed in, so callers must check for empty.
    /// </summary>
    public string GetToken() {
        //	只有玩家已经处于一个已登录的状态才能获得IdToken
        if (Social.localUser.authenticated) {
            Debug.Log(">>> To Get IdToken");
            Debug.Log("Email >>>  " + ((PlayGamesLocalUser)Social.localUser).Email);
            Debug.Log("idToken received >>>  " + !string.IsNullOrEmpty(((PlayGamesLocalUser)Social.localUser).GetIdToken()));
            Debug.Log("authCode received >>> " + !string.IsNullOrEmpty(PlayGamesPlatform.Instance.GetServerAuthCode()));
            return ((PlayGamesLocalUser)Social.localUser).GetIdToken();
        } else {
            Debug.Log(">>> Can't Get IdToken");
            return string.Empty;
        }
    }

    //获取载谷歌账号的名字
    public string GetUserName() {
        if (Social.localUser.authenticated) {
            return Social.localUser.userName;
        } else {
            return string.Empty;
        }
    }

    /// <summary>
    /// data counts toward five thresholds. Each achievement gets data/threshold*100, e.g. data 15
    /// reports 150 for Ach_10 and 75 for Ach_20. The values are not clamped, and the report results
    /// are ignored.
    /// </summary>
    public static void UpdateAchievement(int data) {
        if(!Social.localUser.authenticated) {
            Debug.Log("Social For GooGameUtil Not Authenticated Yet.");
            return;
        }

        double percent_10 = ((double)data / 10)*100;
        Social.ReportProgress(Ach_10, percent_10, (bool suc) => { });

        double percent_20 = ((double)data / 20) * 100;
        Social.ReportProgress(Ach_20, percent_20, (bool suc) => { });

        double percent_30 = ((double)data / 30) * 100;
        Social.ReportProgress(Ach_30, percent_30, (bool suc) => { });

        double percent_40 = ((double)data / 40) * 100;
        Social.ReportProgress(Ach_40, percent_40, (bool suc) => { });

        double percent_50 = ((double)data / 50) * 100;
        Social.ReportProgress(Ach_50, percent_50, (bool suc) => { });
    }
}
