// One short test for each job of the game, played through the example's scenes.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Jobs
{
    /// <summary>
    /// Reads the world x of a scene object looked up by name. The lookup happens on every call, so
    /// it follows objects that have moved since the previous command.
    /// </summary>
    static float X(string name) => Find(name).transform.position.x;

    static AudioSource Music => Find("Main Camera").GetComponent<AudioSource>();

    [Fact]
    public void LogoFadesInAndOutThenIntroLoads()
    {
        var play = new Play();
        var logo = Sprite("Logo");
        // Waits accumulate, so the alpha is sampled 0.5, 1.1 and 1.8 seconds after the start. The
        // logo must be visible and brightening between the first two samples, and dimmer at the
        // third than at the second.
        var alphas = new[] { "wait 0.5", "wait 0.6", "wait 0.7" }.Select(wait => { play.Run(wait); return logo.color.a; }).ToArray();
        Assert.True(0 < alphas[0] && alphas[0] < alphas[1] && alphas[2] < alphas[1], string.Join(" ", alphas));
        Assert.InRange(Find("Fader").GetComponent<GUITexture>().color.a, 0.01f, 0.5f);
        Assert.DoesNotContain("scene Intro", play.Output);
        Assert.Contains("scene Intro", play.Run("wait 1"));
    }

    /// <summary>
    /// Outside the editor both service buttons become enabled within three seconds. In editor mode
    /// both stay disabled.
    /// </summary>
    [Theory, InlineData(false, true), InlineData(true, false)]
    public void SignInShowsTheServiceButtons(bool editor, bool shown)
    {
        new Play(editor).Run("wait 3");
        Assert.Equal((shown, shown), (Sprite("Achievements").enabled, Sprite("Leaderboard").enabled));
    }

    [Fact]
    public void StartOpensTheDifficultyMenuAndTheBackKeyClosesItOrQuits()
    {
        var play = new Play();
        play.Run("wait 3", "click Start");
        // Start slides the main menu out to x 15 and the difficulty menu in to x 0.
        Assert.Equal((15f, 0f), (X("MainGUI"), X("DifficultyGUI")));
        // With the Back object inactive, the back key is expected both to print quit and to swap
        // the two menus back to their starting x.
        Find("Back").SetActive(false);
        Assert.Contains("quit", play.Run("back"));
        Assert.Equal((0f, 15f), (X("MainGUI"), X("DifficultyGUI")));
        Assert.Contains("quit", new Play(editor: true).Run("wait 3", "back"));
    }

    [Fact]
    public void DifficultyButtonsStoreTheChoiceAndLoadGame()
    {
        var play = new Play();
        Assert.Contains("scene Game", play.Run("wait 3", "click Start", "click Hard"));
        // Hard stores 1 and Normal stores 0. The second round asserts 0, so it also shows that the
        // stored choice is overwritten.
        Assert.Equal(1, PlayerPrefs.GetInt("player_difficulty"));
        Assert.Contains("scene Game", play.Run("back", "click Start", "click Normal"));
        Assert.Equal(0, PlayerPrefs.GetInt("player_difficulty"));
    }

    [Fact]
    public void MuteSwapsTheSpriteStoresTheChoiceAndSilencesTheGame()
    {
        var play = new Play();
        play.Run("wait 3", "click Mute");
        // The three values are the mute sprite's name, the stored preference and whether the
        // camera's music is playing.
        Assert.Equal(("sound off", 1, false), (Sprite("Mute").sprite.name, PlayerPrefs.GetInt("player_mute"), Music.isPlaying));
        play.Run("click Mute");
        Assert.Equal(("sound on", 0, true), (Sprite("Mute").sprite.name, PlayerPrefs.GetInt("player_mute"), Music.isPlaying));
        // The third click leaves sound off going into the game. Neither the music nor any printed
        // "sound" line, such as the coin or death sound, may come back there.
        play.Run("click Mute", "click Start", "click Normal", "tap");
        Assert.False(Music.isPlaying);
        Assert.DoesNotContain("sound", play.Run("pass", "hit obstacle"));
    }

    [Fact]
    public void TapsLiftTheShipTheRocksMoveAndEachGapScoresOnce()
    {
        var play = InGame();
        var ship = Find("Ship").GetComponent<Rigidbody2D>();
        play.Run("tap");
        // A tap gives the ship upward velocity. After one second without a tap it is falling
        // again.
        Assert.True(ship.velocity.y > 0);
        play.Run("wait 1");
        Assert.True(ship.velocity.y < 0);
        play.Run("tap");
        Assert.True(ship.velocity.y > 0);
        // Both rock columns have moved left of x 2 and 8. Those two values are six apart, the same
        // spacing checked at the end of this test.
        Assert.True(X("Rocks1") < 2 && X("Rocks2") < 8);
        // Two passes of the same gap print exactly one coin sound and raise the units digit only
        // to 1.
        Assert.Single(play.Run("pass", "pass").Split('\n'), line => line == "sound coin");
        Assert.Equal("1", Sprite("ScoreU").sprite.name);
        play.Run("wait 3");
        // After three more seconds Rocks1 is still exactly six units right of Rocks2, compared to
        // three decimals.
        Assert.Equal(X("Rocks2") + 6, X("Rocks1"), 3);
    }

    [Fact]
    public void ACrashEndsTheRunAndTwoTapsBringBackTheStart()
    {
        var play = InGame();
        var output = play.Run("tap", "wait 1", "pass", "hit obstacle");
        // The vibrate line must come directly before the death sound in the output.
        Assert.Contains("vibrate\nsound death", output);
        // After a crash the music keeps playing but drops to 0.1. It is back to 0.25 once the two
        // taps restart the run.
        Assert.Equal((true, 0.1f), (Music.isPlaying, Music.volume));
        Assert.Equal(new Vector3(0, 0, -5), Find("GameOver").transform.position);
        Assert.Equal(new Vector3(2, 0.21f, 4), Find("Rocks1").transform.position);
        // After two taps and half a second, Rocks1 has moved again but only slightly left of its
        // reset x of 2.
        play.Run("tap", "tap", "wait 0.5");
        Assert.InRange(X("Rocks1"), 1.9f, 2);
        Assert.Equal(new Vector3(-1, 0, 0), Find("Ship").transform.position);
        Assert.Equal("0", Sprite("ScoreU").sprite.name);
        Assert.Equal(2, Find("GetReady").transform.position.z);
        Assert.Equal(0.25f, Music.volume);
    }

    [Fact]
    public void TheHighScoreRisesIsStoredShownAndPosted()
    {
        var play = InGame();
        // Crash(2) scores exactly 2, because only its tap and IncreaseScore add points. The score
        // is posted once, not again on the resetting taps.
        Assert.Single(play.Crash(2).Split('\n'), line => line == "score posted: LEADERBOARD_ID_TOP_SCORE 2");
        // A later run of 1 point leaves the stored best at 2, and the digits show score 1 beside
        // best 2.
        play.Run("tap", "pass");
        Assert.Equal(2, PlayerPrefs.GetInt("player_highscore"));
        Assert.Equal(("1", "2"), (Sprite("ScoreU").sprite.name, Sprite("BestU").sprite.name));
    }

    [Fact]
    public void ACrashReportsTheAchievementsThatWereReached()
    {
        var play = InGame();
        // The pass adds 1 and Crash adds 10, so the run ends at 11. That is enough for NOVICE, and
        // the close call is reported along with it.
        var output = play.Run("tap", "pass") + play.Crash(10);
        Assert.Contains("achievement unlocked: ACHIEVEMENT_ID_CLOSE_CALL", output);
        Assert.Contains("achievement unlocked: ACHIEVEMENT_ID_NOVICE", output);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("closeCall_flag"), PlayerPrefs.GetInt("novice_flag")));
    }

    [Fact]
    public void TheServiceButtonsOpenItsLists()
    {
        var play = InGame();
        play.Crash(12);
        // Back leaves the game for the menu, where the two service buttons print their lists. The
        // leaderboard shows the 12 just scored.
        var output = play.Run("back", "click Achievements", "click Leaderboard");
        Assert.Contains("achievements: ACHIEVEMENT_ID_NOVICE", output);
        Assert.Contains("leaderboards: LEADERBOARD_ID_TOP_SCORE 12", output);
    }

    [Fact]
    public void CreditsCountsResearcherScrollsTheFloorAndGoesBack()
    {
        var play = new Play();
        play.Run("wait 3", "click Credits", "wait 0.5");
        // Opening the credits raises the researcher counter from 0, which the Play constructor
        // resets, to 1.
        Assert.Equal((1, true), (AchievementManager.researcher, Music.isPlaying));
        Assert.True(Find("Floor").GetComponent<Renderer>().material.mainTextureOffset.x > 0);
        Assert.Contains("scene Intro", play.Run("click Back"));
        Assert.Contains("scene Intro", play.Run("click Credits", "back"));
    }

    [Fact]
    public void MenuInGameReturnsToIntro() => Assert.Contains("scene Intro", InGame().Run("click Menu"));

    [Fact]
    public void MailOpensAMessageToSupport() =>
        Assert.Contains("open mailto:support@mail.example?subject=Contact&body=\n", new Play().Run("wait 3", "click Mail"));

    [Fact]
    public void TheTitleFadesTheTapBlinksThePlanetSpinsAndTheFloorStopsOnACrash()
    {
        var play = new Play();
        play.Run("wait 3");
        Assert.InRange(Sprite("Title1").color.a, 0.1f, 0.9f);
        var planet = Find("Planet").transform;
        var turned = planet.rotation.y;
        play.Run("wait 2");
        // Five seconds in, the last title sprite has faded fully in.
        Assert.Equal(1, Sprite("Title6").color.a);
        Assert.True(planet.rotation.y > turned && turned > 0);
        // 480 / 800 * 9 is 5.4, compared to three decimals.
        Assert.Equal(480f / 800 * 9, planet.localScale.y, 3);
        play.Run("click Start", "click Normal", "wait 0.4");
        // Starting 0.4 s into the game, the tap sprite is sampled twice, half a second apart, and
        // must alternate between "tap pressed" and "tap".
        var blinks = new[] { "wait 0.5", "wait 0.5" }.Select(wait => { play.Run(wait); return Sprite("Tap").sprite.name; }).ToArray();
        Assert.Equal(new[] { "tap pressed", "tap" }, blinks);
        var floor = Find("Floor").GetComponent<Renderer>().material;
        play.Run("tap", "hit obstacle");
        var offset = floor.mainTextureOffset.x;
        play.Run("wait 0.5");
        // The floor had scrolled before the crash and does not move during the half second after
        // it.
        Assert.True(offset > 0 && floor.mainTextureOffset.x == offset);
    }

    [Fact]
    public void PauseTogglesItsFlag()
    {
        var play = InGame();
        play.Run("click Pause");
        // PauseGame.pause is static, so each click is read straight from the flag.
        Assert.True(PauseGame.pause);
        play.Run("click Pause");
        Assert.False(PauseGame.pause);
    }
}
