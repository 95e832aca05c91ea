// Stand-in for the Play Games service on the device: a local player signs in, and a signed-in
// player's unlocked achievements and best scores are kept in memory. Signed out, reports answer false.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Android
{
    public class AndroidClient : IPlayGamesClient
    {
        bool signedIn;
        readonly SortedSet<string> unlocked = new SortedSet<string>();
        readonly SortedDictionary<string, long> best = new SortedDictionary<string, long>();

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public bool IsAuthenticated() => signedIn;

        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            if (signedIn && progress >= 100 && unlocked.Add(achievementId))
                Debug.Log("achievement unlocked: " + achievementId);
            callback(signedIn);
        }

        public void ReportScore(long score, string leaderboardId, Action<bool> callback)
        {
            if (signedIn)
            {
                best[leaderboardId] = Math.Max(score, best.GetValueOrDefault(leaderboardId));
                Debug.Log("score posted: " + leaderboardId + " " + score);
            }
            callback(signedIn);
        }

        public void ShowAchievementsUI() => Debug.Log("achievements: " + string.Join(", ", unlocked));

        public void ShowLeaderboardUI() => Debug.Log("leaderboards: " + string.Join(", ", best.Select(b => b.Key + " " + b.Value)));
    }
}
