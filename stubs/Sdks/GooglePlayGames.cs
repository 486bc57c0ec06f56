// Stand-in for Google Play Games (GooglePlayGames, GooglePlayGames.BasicApi): a sign-in service, not rebuilt;
// written from the callers in src/. Sign-in fails unless a test's own call to PlayGamesPlatform.SetUser sets a player;
// achievement progress is kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Imitates Play Games sign-in in memory: the builder sets config flags, the platform singleton
    /// holds the player given to SetUser, and sign-in, auth code and achievement progress are all
    /// answered from that player.
    /// </summary>
    public class PlayGamesClientConfiguration
    {
        public bool RequestEmail { get; private set; }
        public bool RequestIdToken { get; private set; }
        public bool RequestServerAuthCode { get; private set; }

        public class Builder
        {
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();

            public Builder RequestEmail()
            {
                config.RequestEmail = true;
                return this;
            }

            public Builder RequestServerAuthCode(bool forceRefresh)
            {
                config.RequestServerAuthCode = true;
                return this;
            }

            public Builder RequestIdToken()
            {
                config.RequestIdToken = true;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return config;
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        internal string name, email, idToken;

        public bool authenticated { get; internal set; }
        public string userName { get { return authenticated ? name : string.Empty; } }
        public string Email { get { return authenticated ? email : null; } }

        public string GetIdToken()
        {
            return authenticated ? idToken : null;
        }

        public void Authenticate(Action<bool> callback)
        {
            // Sign-in finishes at once with no UI, and succeeds only when SetUser gave a non-null
            // name.
            authenticated = name != null;
            callback(authenticated);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesLocalUser user = new PlayGamesLocalUser();

        // Reported achievement progress, by achievement id.
        public readonly Dictionary<string, double> Progress = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayGamesPlatform();
                }
                return instance;
            }
        }

        public ILocalUser localUser { get { return user; } }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance.config = configuration;
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        // Stand-in only: the player that a later sign-in signs in as (null name: nobody can sign in).
        public static void SetUser(string name, string email, string idToken)
        {
            Instance.user = new PlayGamesLocalUser { name = name, email = email, idToken = idToken };
        }

        public string GetServerAuthCode()
        {
            // A code made from the player name, not one issued by Google.
            return user.authenticated && config.RequestServerAuthCode ? "auth-code-" + user.name : null;
        }

        public void SignOut()
        {
            user.authenticated = false;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated)
            {
                Progress[achievementID] = progress;
            }
            callback(user.authenticated);
        }
    }
}
