// Stand-in for Google Play Games for Unity (GooglePlayGames): no network. Signing in always succeeds,
// and each leaderboard keeps the best score reported to it during the run.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        bool signedIn;

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        public bool IsAuthenticated() => signedIn;

        public void Authenticate(Action<bool> callback)
        {
            if (!signedIn) Engine.Print("google play: signed in");
            signedIn = true;
            callback(true);
        }

        public void SignOut() => signedIn = false;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn)
            {
                best[board] = Math.Max(score, best.GetValueOrDefault(board));
                Engine.Print($"score posted: {score} to {board}");
            }
            callback(signedIn);
        }

        public void ShowLeaderboardUI(string board) => Engine.Print($"leaderboard {board}: best {best.GetValueOrDefault(board)}");
    }
}
