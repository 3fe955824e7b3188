// Stands in for the Google Play Games plug-in, a sign-in and leaderboard service that is not
// rebuilt: it signs the local user in, keeps what it is sent in memory and prints each call.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; }
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public readonly HashSet<string> achievements = new HashSet<string>();

        public static PlayGamesPlatform Activate()
        {
            Instance ??= new PlayGamesPlatform();
            Social.Active = Instance;
            Say("activated");
            return Instance;
        }

        static void Say(string what) => Engine.Log("[play games] " + what);

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        /// <summary>
        /// Sign-in here always succeeds at once and passes true to the callback, unlike the real
        /// plug-in, which signs in through Google Play services and can fail.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Say("signed in");
            callback?.Invoke(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
            Say($"score {score} -> {board}");
            callback?.Invoke(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (progress >= 100) achievements.Add(achievementID);
            Say($"achievement {achievementID} {progress}");
            callback?.Invoke(authenticated);
        }

        public void ShowAchievementsUI() => Say("achievements view");
        public void ShowLeaderboardUI() => Say("leaderboard view");
    }
}
