/*
 * Plays the game through Host.Run the way lines of standard input would, captures what is printed
 * and checks the lines for the menu buttons, muting, the swipe menus, the World Cup matches and
 * the shooting level. Scene objects, PlayerPrefs, WorldCupLogic fields, YouWin.win and
 * AudioListener.pause are static, so a later Run call in a test continues the scene and state the
 * earlier ones left. The constructor resets win and pause before each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game, played through example/'s scenes and commands.
public class GameTests
{
    /// <summary>
    /// Left presses at x 500 and releases at 300, a swipe of -200 that steps a SwipeControl up by
    /// one; Hit presses and releases on the enemy's centre in InfinitPlay; Miss does so at (10,
    /// 10), outside the enemy's box.
    /// </summary>
    const string Left = "press 500 100\nrelease 300 100", Hit = "press 400 240\nrelease 400 240", Miss = "press 10 10\nrelease 10 10";

    public GameTests()
    {
        // Other tests leave the player winning or sound muted, and these statics would carry into
        // the next test.
        YouWin.win = false;
        AudioListener.pause = false;
    }

    // Runs the commands and returns what the start printed.
    static string Run(params string[] commands)
    {
        var output = new StringWriter();
        // Each call swaps in a fresh writer, so the returned text holds only what this call's
        // commands printed.
        Console.SetOut(output);
        // Joining and splitting again turns strings with embedded newlines, such as Left or Times
        // output, into one command each.
        foreach (var command in string.Join("\n", commands).Split('\n'))
            Host.Run(command);
        return output.ToString();
    }

    /// <summary>
    /// E.g. Times(2, Left) gives press, release, press, release: two swipes.
    /// </summary>
    static string Times(int n, string commands) => string.Join("\n", Enumerable.Repeat(commands, n));

    [Fact]
    public void PlayClicksThenLoadsSceneSelection() =>
        Assert.Contains("Play plays click\nlevel SceneSelection:", Run("load Menu", "click Play"));

    [Fact]
    public void RateOpensTheStorePage() =>
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.tordadex.cricketseries", Run("load Menu", "click Rate"));

    [Fact]
    public void MuteSwapsSpeakerAndMuteAndASceneStartedMutedShowsMute()
    {
        Assert.Contains("Sound texture: MUTE", Run("load Menu", "click Sound"));
        Assert.True(AudioListener.pause);
        // The pause flag is static, so a scene loaded while muted must show the mute picture at
        // its start.
        Assert.Contains("Pause texture: MUTE", Run("load InfinitPlay"));
        Assert.Contains("Pause texture: SPEAKER", Run("click Pause"));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void OwnAdOpensItsPageAndShowsAdMob()
    {
        var o = Run("load Menu", "click Ad");
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.hillRacing&hl=en", o);
        Assert.Contains("Ad hidden\nAdMob shown", o);
    }

    [Theory]
    [InlineData(0, "level ChallengeSelection:")]
    [InlineData(1, "level InfinitPlay:")]
    [InlineData(2, "level Worldcup:")]
    [InlineData(4, "level5")]
    public void ModeChoiceLoadsTheSwipedMode(int swipes, string result) =>
        Assert.Contains(result, Run("load SceneSelection", Times(swipes, Left), "click Play"));

    [Fact]
    public void SwipeStaysWithinItsRangeAndATapOrShortMoveDoesNotStep()
    {
        // A right swipe at 0 is clamped and stays 0, a 99-pixel swipe is below minSwipe, and a tap
        // has no swipe, so the value must still be 0.
        Run("load SceneSelection", "press 300 100", "release 500 100", "press 300 100", "release 201 100", "press 300 100", "release 300 100");
        var swipe = GameObject.Find("Play").GetComponent<SwipeControl>();
        Assert.Equal(0, swipe.currentValue);
        // Six steps up from 0 are clamped at maxValue, 4.
        Run(Times(6, Left));
        Assert.Equal(4, swipe.currentValue);
    }

    [Fact]
    public void TeamChoiceStartsANewWorldCupForThatCountry()
    {
        // win starts true here, and the choice is still expected to begin at Match 1.
        YouWin.win = true;
        var o = Run("load Worldcup", Times(3, Left), "click Play");
        // Three Left swipes select country index 3.
        Assert.Equal(3, WorldCupLogic.playerNum);
        Assert.Contains("level WcupScene:", o);
        Assert.Contains("Match text: Match 1", o);
    }

    [Fact]
    public void BackLoadsMenu() => Assert.Contains("level Menu:", Run("load Worldcup", "click Back"));

    [Fact]
    public void NewWorldCupDrawsNineOpponentsWithoutThePlayer()
    {
        WorldCupLogic.playerNum = 7; // Australia: last of the first order, in the middle of the others
        var orders = new HashSet<int>();
        // Loads the scene again until six different first opponents have appeared, so the draw is
        // shown to vary and not only to be valid once.
        while (orders.Count < 6)
        {
            var o = Run("load WcupScene");
            var opponent = WorldCupLogic.countries[WorldCupLogic.Opp[0]];
            // Target text is read back from PlayerPrefs after the load, so the test checks the
            // value the scene printed against the one it stored.
            Assert.Contains($"Match text: Match 1\nYourFlag texture: Australia\nOpponentFlag texture: {opponent}\nTitle text: Australia VS {opponent}\nTarget text: Target   : {PlayerPrefs.GetInt("Target")}\n", o);
            Assert.Equal(9, WorldCupLogic.Opp.Distinct().Count());
            Assert.DoesNotContain(7, WorldCupLogic.Opp);
            orders.Add(WorldCupLogic.Opp[0]);
        }
    }

    [Fact]
    public void EachWinBringsTheNextMatchAndAHigherTarget()
    {
        WorldCupLogic.playerNum = 0;
        Run("load WcupScene");
        foreach (var matchText in new[] { "Match 2", "Match 3", "Match 4", "Match 5", "Match 6", "Quarter Final", "Semi Final", "Worldcup Final" })
        {
            var target = PlayerPrefs.GetInt("Target");
            var o = Run("load YouWin", "send YouWin Win");
            // The expected opponent is the one at the current match index after the win.
            var opponent = WorldCupLogic.countries[WorldCupLogic.Opp[WorldCupLogic.match]];
            Assert.Contains($"Match text: {matchText}\nTitle text: Pakistan VS {opponent}\nTarget text: Target   : {PlayerPrefs.GetInt("Target")}\n", o);
            Assert.True(PlayerPrefs.GetInt("Target") > target);
        }
    }

    [Fact]
    public void StartHidesTheSubMenu() => Assert.Contains("SubMenu hidden", Run("load WcupScene", "send Start Hide"));

    [Fact]
    public void MatchWonStaysBeforeTheFinalAndLoadsWinAfterIt()
    {
        // match 7 is still before the final, so the win screen stays; at 8 it loads WIN.
        WorldCupLogic.match = 7;
        Assert.DoesNotContain("level WIN", Run("load YouWin"));
        Assert.True(YouWin.win);
        Assert.Contains("level WcupScene:", Run("send YouWin Win"));
        WorldCupLogic.match = 8;
        Assert.Contains("level WIN:", Run("load YouWin"));
    }

    [Fact]
    public void ChampionsNameThePlayersCountry()
    {
        WorldCupLogic.playerNum = 5;
        Assert.Contains("Title text: West Indies World Champions", Run("load WIN"));
    }

    [Fact]
    public void UniformTakesTheCountrysTextures()
    {
        WorldCupLogic.playerNum = 3;
        var o = Run("load WcupScene");
        foreach (var part in new[] { "Head", "Body", "RFoot", "LFoot", "RThigh", "LThigh" })
            Assert.Contains(part + " texture: England", o);
    }

    [Fact]
    public void ShootingAHitScoresCountsAKillAndTheGunFollows()
    {
        var o = Run("load InfinitPlay", Hit);
        foreach (var shown in new[] { "Score text: 100", "Kills text: 1", "Shots text: 1", "Accuracy text: 100%", "Bullets text: 14",
            "Enemy Hurt: 1", "Gun texture: shootGun", "Gun plays shootSound", "Gun position: (0.58, 0.7, 10)" })
            Assert.Contains(shown, o);
        // Uses >= because the high score is kept in PlayerPrefs from earlier tests and may already
        // exceed 100.
        Assert.True(PlayerPrefs.GetInt("highScore0") >= 100);
        Assert.Contains("level SceneSelection:", Run("key Escape"));
    }

    [Fact]
    public void AMissLowersAccuracyAndTheFifteenthShotReloads()
    {
        var o = Run("load InfinitPlay", Hit, Miss);
        Assert.Contains("Shots text: 2\nAccuracy text: 50%", o);
        Assert.DoesNotContain("Score text: 200", o);
        Assert.DoesNotContain("Kills text: 2", o);
        // After the Hit and Miss, 14 more misses make 16 attempts; the 15th shot empties the gun
        // and starts the reload, so the 16th is not counted.
        o = Run(Times(14, Miss));
        Assert.Contains("Gun plays reloadSound\nGun texture: reload[0]", o);
        Assert.DoesNotContain("Shots text: 16", o);
        // Ten frames finish the reload animation, after which a miss is counted as shot 16 with 14
        // bullets left.
        o = Run("wait 10", Miss);
        Assert.Contains("Gun texture: reload[2]\nGun texture: gun", o);
        Assert.Contains("Shots text: 16", o);
        Assert.Contains("Bullets text: 14", o);
    }

    [Fact]
    public void ReplayResetsTheScoreButNotTheHighScore()
    {
        // Zeroed first so that Replay setting it back to 1 can be seen.
        Time.timeScale = 0;
        Run("load InfinitPlay", Hit, Hit);
        var high = PlayerPrefs.GetInt("highScore0");
        var o = Run("click Replay", Hit);
        Assert.Contains("level InfinitPlay:", o);
        Assert.Contains("Score text: 100", o);
        Assert.Equal(1, Time.timeScale);
        // Two hits raised the high score to at least 200, and replaying must keep it while the
        // score restarts at 100.
        Assert.Equal(high, PlayerPrefs.GetInt("highScore0"));
    }

    [Fact]
    public void DragFollowsThePointerWithinItsBand() =>
        Assert.Contains("Move position: (0.5, 0.5, 10)\nMove position: (0.5, 0.94, 10)", Run("load InfinitPlay", "press 400 240", "move 400 470", "release 400 470"));
}
