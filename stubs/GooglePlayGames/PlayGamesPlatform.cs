// Stand-in for the Google Play Games plugin's platform (sign-in, leaderboard, achievements): signs a
// local player in and records scores and achievements. Not the plugin; see README.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;
        internal static bool signedIn;

        /// <summary>Every score reported while signed in, in order.</summary>
        public static readonly List<(string board, long score)> ReportedScores = new List<(string, long)>();
        /// <summary>The highest progress reported per achievement.</summary>
        public static readonly Dictionary<string, double> AchievementProgress = new Dictionary<string, double>();

        static PlayGamesPlatform()
        {
            Engine.Resetting += () => { signedIn = false; ReportedScores.Clear(); AchievementProgress.Clear(); };
        }

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly ISavedGameClient savedGame = new FileSavedGameClient();

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }
        public static PlayGamesPlatform Activate() { return Instance; }

        public ILocalUser localUser { get { return user; } }
        public ISavedGameClient SavedGame { get { return savedGame; } }
        public bool IsAuthenticated() { return signedIn; }

        /// <summary>Signs the local player in at once; there is no service to refuse it.</summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            Console.WriteLine("[GPGS] signed in");
            callback?.Invoke(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!signedIn) { callback?.Invoke(false); return; }
            ReportedScores.Add((board, score));
            Console.WriteLine("[GPGS] score " + score + " reported to " + board);
            callback?.Invoke(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!signedIn) { callback?.Invoke(false); return; }
            double old;
            if (!AchievementProgress.TryGetValue(achievementID, out old) || progress > old) AchievementProgress[achievementID] = progress;
            Console.WriteLine("[GPGS] achievement " + achievementID + " progress " + progress);
            callback?.Invoke(true);
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get { return PlayGamesPlatform.signedIn; } }
        public void Authenticate(Action<bool> callback) { PlayGamesPlatform.Instance.Authenticate(callback); }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>Accepted and not needed: every service of the stand-in is always available.</summary>
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}
