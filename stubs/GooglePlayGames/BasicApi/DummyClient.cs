// Stand-in for the Google Play Games plug-in's client in the editor, where there is no service:
// sign-in fails, every report answers false and the lists show nothing.
using System;

namespace GooglePlayGames.BasicApi
{
    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback) => callback(false);
        public bool IsAuthenticated() => false;
        public void ReportProgress(string achievementId, double progress, Action<bool> callback) => callback(false);
        public void ReportScore(long score, string leaderboardId, Action<bool> callback) => callback(false);
        public void ShowAchievementsUI() { }
        public void ShowLeaderboardUI() { }
    }
}
