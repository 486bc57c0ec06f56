// Stand-in for the Unity engine (UnityEngine.Social, UnityEngine.SocialPlatforms): not Unity's code; written from the callers in src/.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
    }

    // The platform in use when no other is activated: nobody signs in, nothing is reported.
    public partial class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser => this;
        public bool authenticated => false;
        public string userName => string.Empty;
        public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
    }
}

namespace UnityEngine
{
    public static partial class Social
    {
        static ISocialPlatform active;
        public static ISocialPlatform Active { get => active ??= new Local(); set => active = value; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
    }
}
