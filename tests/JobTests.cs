/*
 * Drives the game end to end through Program's commands, each test starting from GameTest's fresh
 * state. The tests check positions, texts, PlayerPrefs and console output of the objects Scenes
 * builds. Each wait advances the 50-frames-a-second clock that moves coroutines and tweens.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// One short test a job of the game, as a player drives it.
/// </summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Idle boxes sit at y = 4 from x = -4, and the marker is expected half a unit below the first.
    /// ScreenToWorldPoint returns its input, so a tap at (1, 2) puts the clone at (1, 2, 0). The
    /// small count falls from 1 to 0, and the marker moves to the second box at x = -2.
    /// </summary>
    [Fact]
    public void TapDropsTheNextShapeAndScoresIt()
    {
        Start("Level2", "wait 1");
        Assert.Equal("(-4, 3.5, 0)", Position("Marker"));
        Run("tap 1 2", "wait 1");
        Assert.Equal("(1, 2, 0)", Position("Small(Clone)"));
        Assert.Equal("0", Text("CountSmall"));
        Assert.Equal("1", Text("ScoreView"));
        Assert.Equal("(-2, 3.5, 0)", Position("Marker"));
    }

    [Fact]
    public void TutorialHintPulsesAndHidesOnTheFirstTap()
    {
        Start("Level1", "wait 0.5");
        Assert.Equal("(1.1, 1.1, 1.1)", Find("Tutorial").transform.localScale.ToString());
        Run("tap 0 0");
        Assert.Null(Find("Tutorial"));
    }

    /// <summary>
    /// Each of the five counts starts at 1, so five taps use every shape. One sprite name is read
    /// each second while GameWin stays hidden. After the fourth second the number is gone, and 15
    /// is shown and saved as Best.
    /// </summary>
    [Fact]
    public void CountdownShowsTheNumbersThenTheWinPanel()
    {
        Start("Level2", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0");
        var numbers = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            Run("wait 1");
            numbers.Add(Find("Number").GetComponent<SpriteRenderer>().sprite.name);
            Assert.Null(Find("GameWin"));
        }
        Run("wait 1");
        Assert.Equal(new[] { "3", "2", "1" }, numbers);
        Assert.Null(Find("Number"));
        Assert.Equal("15", Text("Score"));
        Assert.Equal("15", Text("BestScore"));
        Assert.Equal(15, PlayerPrefs.GetInt("Best"));
    }

    /// <summary>
    /// The score is set to 30 by hand, so the drop to 10 shows that hitting a dropped shape costs
    /// 20. The wall then brings it to 0 and ends the round.
    /// </summary>
    [Fact]
    public void CollisionsCostPointsAndTheWallEndsTheRound()
    {
        Start("Level2", "tap 0 0");
        GamePlayManager.Instance.Score = 30;
        Run("hit Small(Clone)");
        Assert.Equal(10, GamePlayManager.Instance.Score);
        Assert.Null(Find("Small(Clone)"));
        Assert.Equal("1 / 3", Text("CountDestroy"));
        Assert.Null(Find("GameOver"));
        Run("hit Wall");
        Assert.Equal(0, GamePlayManager.Instance.Score);
        Assert.True(GamePlayManager.Instance.IsOver);
        Assert.NotNull(Find("GameOver"));
        Assert.Equal(6, Find("Canvas").GetComponent<Canvas>().sortingOrder);
    }

    [Fact]
    public void GameOverAndWinShowAnInterstitialAboutHalfTheTime()
    {
        Start("Level2");
        int losses = 0;
        int wins = 0;
        for (int round = 0; round < 30; round++)
        {
            Run("click RestartGame", "hit Wall");
            losses += Shown();
            Run("click RestartGame", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "wait 4");
            Assert.NotNull(Find("GameWin"));
            wins += Shown();
        }
        Assert.InRange(losses, 1, 29);
        Assert.InRange(wins, 1, 29);
    }

    private int Shown()
    {
        // Counts the lines written since the last call, then clears the buffer so that the next
        // count covers only the next outcome.
        int shown = Regex.Matches(Output.ToString(), "interstitial ad shown").Count;
        Output.GetStringBuilder().Clear();
        return shown;
    }

    /// <summary>
    /// SaveSound is expected to be 1 while music is off and 0 while it is on. SoundManager is kept
    /// across loads, so the same AudioSource is still checked after Level1 opens.
    /// </summary>
    [Fact]
    public void MusicTurnsOffInTheMenuAndOnInALevel()
    {
        Start("MenuGame", "click OnOffMusic");
        var music = Find("SoundManager").GetComponent<AudioSource>();
        Assert.False(music.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("SaveSound"));
        Assert.NotNull(Find("OnMusic"));
        Assert.Null(Find("OffMusic"));
        Run("click PlayGame", "click LoadLevel1", "click OnOffMusic");
        Assert.True(music.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("SaveSound"));
        Assert.NotNull(Find("OffMusic"));
        Assert.Null(Find("OnMusic"));
    }

    [Fact]
    public void MainMenuPulsesPlayOpensTheLevelSelectAndMoreGames()
    {
        Start("MenuGame", "wait 0.5", "click MoreGame");
        Assert.InRange(Find("BtnPlay").transform.localScale.x, 1.02f, 1.03f);
        Run("click PlayGame");
        Assert.Equal("LevelMenu", Scene());
        Run("click MoreGame");
        Assert.Equal(2, Regex.Matches(Output.ToString(), "open https://").Count);
    }

    [Fact]
    public void LevelSelectOpensOnlyUnlockedLevels()
    {
        PlayerPrefs.SetInt("CurentLevel", 2);
        Start("LevelMenu", "wait 0.5");
        Assert.Null(Find("Lock3"));
        Assert.NotNull(Find("Lock4"));
        Assert.Equal(1.1f, Find("BtnLevel3").transform.localScale.x, 3);
        Assert.Equal(1f, Find("BtnLevel2").transform.localScale.x);
        Run("click LoadLevel4");
        Assert.Equal("LevelMenu", Scene());
        Run("click LoadMenuGame");
        Assert.Equal("MenuGame", Scene());
    }

    [Fact]
    public void LevelButtonsSaveUpwardRestartAndLeave()
    {
        Start("Level2", "click LoadLevel3");
        Assert.Equal("Level3", Scene());
        Assert.Equal(2, PlayerPrefs.GetInt("CurentLevel"));
        Run("click LoadLevel1", "tap 0 0", "click RestartGame");
        Assert.Equal("Level1", Scene());
        Assert.Equal(2, PlayerPrefs.GetInt("CurentLevel"));
        Assert.Null(Find("Small(Clone)"));
        Assert.Equal("1", Text("CountSmall"));
        Run("click LoadHome");
        Assert.Equal("MenuGame", Scene());
        Run("click PlayGame", "click LoadLevel1", "click LoadMenuLevel");
        Assert.Equal("LevelMenu", Scene());
    }

    /// <summary>
    /// If the brick moves as a yoyo tween of the given length, the stub lands exactly on the top
    /// after one leg and back at the start after two. For 2 seconds: at 100 frames, leg 1 with part
    /// 0 applies 1; at 200 frames, leg 2 applies 0.
    /// </summary>
    [Theory]
    [InlineData("Level3", "2", "(0, 1, 0)")]
    [InlineData("Level5", "1", "(0, 1, 0)")]
    [InlineData("Level10", "1", "(0, 0.5, 0)")]
    public void BrickMovesUpAndBack(string level, string seconds, string top)
    {
        Start(level, "wait " + seconds);
        Assert.Equal(top, Position("Brick"));
        Run("wait " + seconds);
        Assert.Equal("(0, 0, 0)", Position("Brick"));
    }

    [Fact]
    public void LevelFourBricksReachTheirEndMarkers()
    {
        Start("Level4", "wait 3");
        Assert.Equal(Position("EndLeft"), Position("BrickLeft"));
        Assert.Equal(Position("EndRight"), Position("BrickRight"));
    }

    [Fact]
    public void LevelSevenMovesItsBrickOneUnitPerMessage()
    {
        Start("Level7", "wait 1");
        Assert.Equal("(0, 0, 0)", Position("Brick"));
        Run("click MoveBrick", "wait 1", "click MoveBrick", "wait 1");
        Assert.Equal("(0, 2, 0)", Position("Brick"));
    }

    [Fact]
    public void GetBySoundGivesTheClipOfThatType()
    {
        Start("MenuGame");
        Assert.Equal("PING", SoundManager.Instance.GetBySound(TypeSound.PING).name);
    }

    [Fact]
    public void SingletonsLiveAcrossLoadsAndAreFoundAgain()
    {
        Start("Level1");
        var gamePlay = GamePlayManager.Instance;
        var intro = IntroManager.Instance;
        Run("click LoadLevel2");
        Assert.Same(gamePlay, GamePlayManager.Instance);
        Assert.NotSame(intro, IntroManager.Instance);
        // The overloaded == treats a destroyed object as null. Assert.Null and Assert.NotNull
        // check the bare reference and would not.
        Assert.True(IntroManager.Instance != null);
        var duplicate = new GameObject("GamePlayManager").AddComponent<GamePlayManager>();
        Engine.Awaken();
        Assert.True(duplicate == null);
        Assert.Same(gamePlay, GamePlayManager.Instance);
        Assert.Single(Engine.Objects, o => o.name == "GamePlayManager");
    }
}
