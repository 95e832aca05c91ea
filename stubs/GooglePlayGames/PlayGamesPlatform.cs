// Stand-in for the Google Play Games plug-in's platform: the engine's social API, handed on to the
// client that the plug-in's factory makes for this platform. While DebugLogEnabled is true it logs
// its calls through Debug.Log.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        readonly IPlayGamesClient client;

        PlayGamesPlatform(IPlayGamesClient client) { this.client = client; }

        // A later Activate keeps the platform already active, so sign-in lasts for the run.
        public static void Activate()
        {
            Log("Activate");
            if (!(Social.Active is PlayGamesPlatform))
                Social.Active = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
        }

        public ILocalUser localUser => this;
        public bool authenticated => client.IsAuthenticated();

        public void Authenticate(Action<bool> callback)
        {
            client.Authenticate(success =>
            {
                Log("Authenticate: " + (success ? "signed in" : "failed"));
                callback(success);
            });
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Log("ReportProgress " + achievementID + " " + progress);
            client.ReportProgress(achievementID, progress, callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Log("ReportScore " + board + " " + score);
            client.ReportScore(score, board, callback);
        }

        public void ShowAchievementsUI()
        {
            Log("ShowAchievementsUI");
            client.ShowAchievementsUI();
        }

        public void ShowLeaderboardUI()
        {
            Log("ShowLeaderboardUI");
            client.ShowLeaderboardUI();
        }

        static void Log(string call)
        {
            if (DebugLogEnabled) Debug.Log("PlayGamesPlatform: " + call);
        }
    }
}
