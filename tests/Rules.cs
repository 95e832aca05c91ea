// The rules that the jobs rest on: the score digits, and when each achievement is reported.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

public class Rules
{
    /// <summary>
    /// Collects the suffix after "ACHIEVEMENT_ID_" from each unlocked line and sorts it. The
    /// expected lists are therefore written in sorted order, and a duplicate report would fail the
    /// comparison.
    /// </summary>
    static string[] Unlocked(string output) =>
        Regex.Matches(output, "unlocked: ACHIEVEMENT_ID_(\\w+)").Select(m => m.Groups[1].Value).OrderBy(id => id).ToArray();

    [Theory, InlineData(7, "007"), InlineData(42, "042"), InlineData(365, "365")]
    public void TheDigitsShowTheScoreAndTheBest(int score, string digits)
    {
        var play = InGame();
        play.Run("tap");
        CurrentScore.IncreaseScore(score);
        // A short wait lets the digit sprites catch up. For example, 7 shows as "0", "0", "7" in
        // hundreds, tens and units.
        play.Run("wait 0.02");
        Assert.Equal(digits, string.Concat(new[] { "ScoreC", "ScoreT", "ScoreU" }.Select(d => Sprite(d).sprite.name)));
        Assert.Equal(digits, string.Concat(new[] { "BestC", "BestT", "BestU" }.Select(d => Sprite(d).sprite.name)));
    }

    [Fact]
    public void PerseveranceNeedsThreeShortRunsInARow()
    {
        var play = InGame();
        // The run of 4 breaks any streak. Then 0, 0 and 1 are three in a row, so the third of them
        // reports PERSEVERANCE.
        Assert.DoesNotContain("PERSEVERANCE", play.Crash(3) + play.Crash(3) + play.Crash(4) + play.Crash(0) + play.Crash(0));
        Assert.Contains("PERSEVERANCE", play.Crash(1));
        Assert.Equal(1, PlayerPrefs.GetInt("perseverance_flag"));
    }

    [Fact]
    public void LuckySevenNeedsThreeRunsOfExactlySeven()
    {
        var play = InGame();
        // The sevens come in runs one, four and five. They need not be consecutive, and only the
        // third seven reports.
        Assert.DoesNotContain("LUCKY_SEVEN", play.Crash(7) + play.Crash(6) + play.Crash(8) + play.Crash(7));
        Assert.Contains("LUCKY_SEVEN", play.Crash(7));
    }

    [Theory]
    [InlineData(9, "")]
    [InlineData(10, "NOVICE")]
    [InlineData(29, "NOVICE")]
    [InlineData(30, "NOVICE SKILLED")]
    [InlineData(49, "NOVICE SKILLED")]
    [InlineData(50, "NOVICE SKILLED VETERAN")]
    [InlineData(89, "NOVICE SKILLED VETERAN")]
    [InlineData(90, "NOVICE SKILLED SO_CLOSE VETERAN")]
    [InlineData(100, "NOVICE SKILLED SO_CLOSE VETERAN")]
    [InlineData(101, "NOVICE SKILLED VETERAN")]
    [InlineData(998, "NOVICE SKILLED VETERAN")]
    [InlineData(999, "MASTER_PILOT NOVICE SKILLED VETERAN")]
    public void ARunReportsTheScoreAchievementsItReached(int score, string reached) =>
        Assert.Equal(reached.Split(' ', StringSplitOptions.RemoveEmptyEntries), Unlocked(InGame().Crash(score)));

    [Fact]
    public void LowRiderNeedsTenRunsInARowEndingOnTheGround()
    {
        var play = InGame();
        // The obstacle at run index 9 splits the nineteen ground endings into streaks of nine and
        // nine, so neither reaches ten.
        var before = string.Concat(Enumerable.Range(0, 19).Select(run => play.Crash(5, run == 9 ? "obstacle" : "ground")));
        Assert.DoesNotContain("LOW_RIDER", before);
        // Brushing the upper boundary before landing still counts. This tenth ground ending in a
        // row reports LOW_RIDER.
        Assert.Contains("LOW_RIDER", play.Run("tap", "hit upperBoundary", "wait 0.1", "hit ground"));
    }

    [Fact]
    public void SignedOutNothingIsCountedReportedOrStored()
    {
        // In editor mode, where the service buttons stay hidden, a close call and a run of 11
        // leave the counter, the output and both stored flags untouched.
        var play = InGame(editor: true);
        var output = play.Run("tap", "pass") + play.Crash(10);
        Assert.Equal(0, AchievementManager.closeCall);
        Assert.DoesNotContain("ReportProgress", output);
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("closeCall_flag"), PlayerPrefs.GetInt("novice_flag")));
    }
}
