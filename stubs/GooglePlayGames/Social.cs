// Stand-in for Unity's Social API, routed to the Google Play Games stand-in (one signed-in state).
// Not Unity; see README.
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get { return PlayGamesPlatform.Instance.localUser; } }
        public static void ReportScore(long score, string board, Action<bool> callback) { PlayGamesPlatform.Instance.ReportScore(score, board, callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { PlayGamesPlatform.Instance.ReportProgress(achievementID, progress, callback); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}
