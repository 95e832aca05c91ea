// Stand-in for the Google Play Games plug-in: what its platform asks of a client.
using System;

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void ReportProgress(string achievementId, double progress, Action<bool> callback);
        void ReportScore(long score, string leaderboardId, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}
