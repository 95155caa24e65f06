/*
 * Each test drives the game through the GameTest helpers: Start takes a scene name followed by
 * script commands (tap, wait, hit, click), Run sends more commands to the same session, and Text,
 * Position, Find and Scene read back what results. The assertions check scores, counters,
 * PlayerPrefs keys and which objects exist, so each result depends on the order in which the
 * commands are sent.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void EachShapeTypeHasItsPointsCounterAndMarkerAndTheListEnds()
    {
        Start("Level2");
        string[] counters = { "CountSmall", "CountBig", "CountHeight", "CountTron", "CountTamGiac" };
        string[] scores = { "1", "3", "6", "11", "15" };
        string[] markers = { "(-2, 3.5, 0)", "(0, 3.5, 0)", "(2, 3.5, 0)", "(4, 3.5, 0)", "(4, 3.5, 0)" };
        // Each pass clears one shape counter from 1 to 0 and adds that shape's points to
        // ScoreView. For example, the second tap raises the score from 1 to 3, so that shape is
        // worth 2. The last two shapes leave Marker at the same position.
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal("1", Text(counters[i]));
            Run("tap 0 0", "wait 1");
            Assert.Equal("0", Text(counters[i]));
            Assert.Equal(scores[i], Text("ScoreView"));
            Assert.Equal(markers[i], Position("Marker"));
        }
        // A sixth tap after all five shapes changes nothing: the score stays at 15, CountSmall
        // stays at 0 and exactly one Small(Clone) object remains.
        Run("tap 0 0");
        Assert.Equal("15", Text("ScoreView"));
        Assert.Equal("0", Text("CountSmall"));
        Assert.Single(Engine.Objects, o => o.name == "Small(Clone)");
    }

    [Fact]
    public void ALowerScoreKeepsTheBest()
    {
        // A saved best of 20 is higher than the round's 15, so both the BestScore text and the
        // stored key keep 20.
        PlayerPrefs.SetInt("Best", 20);
        Start("Level2", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "wait 4");
        Assert.Equal("15", Text("Score"));
        Assert.Equal("20", Text("BestScore"));
        Assert.Equal(20, PlayerPrefs.GetInt("Best"));
    }

    [Theory]
    [InlineData("1.5")]
    [InlineData("3.5")]
    public void ALossDuringTheCountdownCancelsTheWin(string seconds)
    {
        // The wall hit arrives 1.5 or 3.5 seconds into the countdown, and the extra 5 seconds give
        // a win time to appear if it was still pending. Best stays 0 because no win was recorded.
        Start("Level2", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "tap 0 0", "wait " + seconds, "hit Wall", "wait 5");
        Assert.Null(Find("GameWin"));
        Assert.Null(Find("Number"));
        Assert.NotNull(Find("GameOver"));
        Assert.Equal(0, PlayerPrefs.GetInt("Best"));
    }

    [Fact]
    public void TheThirdLostShapeEndsTheRoundAndTheScoreStopsAtZero()
    {
        // The first lost shape, taken while the score is 0, leaves the score at 0 rather than
        // below it.
        Start("Level2", "tap 0 0", "tap 1 0", "tap 2 0", "hit Small(Clone)");
        Assert.Equal(0, GamePlayManager.Instance.Score);
        // After two lost shapes the round is still running.
        Run("hit Big(Clone)");
        Assert.Null(Find("GameOver"));
        Assert.False(GamePlayManager.Instance.IsOver);
        Run("hit Height(Clone)");
        Assert.Equal("3 / 3", Text("CountDestroy"));
        Assert.NotNull(Find("GameOver"));
        Assert.True(GamePlayManager.Instance.IsOver);
    }

    [Fact]
    public void AStartedLevelClearsTheLastRound()
    {
        // Opening Level3 after a loss resets the score, the IsOver flag and the lost-shape
        // counter.
        Start("Level2", "tap 0 0", "hit Wall", "click LoadLevel3");
        Assert.Equal(0, GamePlayManager.Instance.Score);
        Assert.False(GamePlayManager.Instance.IsOver);
        Assert.Null(Find("GameOver"));
        Assert.Equal("0 / 3", Text("CountDestroy"));
    }

    [Fact]
    public void EachLevelButtonSavesAndOpensItsOwnLevel()
    {
        Start("Level1");
        // The saved value is one below the button number, so LoadLevel5 stores 4.
        for (int level = 1; level <= 12; level++)
        {
            Run("click LoadLevel" + level);
            Assert.Equal("Level" + level, Scene());
            Assert.Equal(level - 1, PlayerPrefs.GetInt("CurentLevel"));
        }
    }

    [Fact]
    public void EachLevelOfTheSelectOpensOnlyOnceUnlocked()
    {
        Start("LevelMenu");
        Assert.Null(Find("Lock1"));
        Assert.NotNull(Find("Lock2"));
        for (int level = 2; level <= 12; level++)
        {
            // With CurentLevel at level - 2, the level's button leaves the scene on LevelMenu. At
            // level - 1, the lock is gone after the menu reopens.
            PlayerPrefs.SetInt("CurentLevel", level - 2);
            Run("click LoadMenuLevel", "click LoadMenuGame", "click PlayGame", "click LoadLevel" + level);
            Assert.Equal("LevelMenu", Scene());
            PlayerPrefs.SetInt("CurentLevel", level - 1);
            Run("click LoadMenuGame", "click PlayGame");
            Assert.Null(Find("Lock" + level));
            Run("click LoadLevel" + level);
            Assert.Equal("Level" + level, Scene());
        }
    }

    [Fact]
    public void MusicAtStartFollowsTheSavedSetting()
    {
        // A SaveSound of 1 at start leaves the music silent while OnMusic is shown.
        PlayerPrefs.SetInt("SaveSound", 1);
        Start("Level1");
        Assert.False(Find("SoundManager").GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(Find("OnMusic"));
        Assert.Null(Find("OffMusic"));
        Run("click LoadHome");
        Assert.NotNull(Find("OnMusic"));
        Assert.Null(Find("OffMusic"));
    }

    [Fact]
    public void GetBySoundTakesTheFirstEntryOfATypeAndNullWhenNone()
    {
        Start("MenuGame");
        var first = new AudioClip();
        var sounds = new[] { new Sound { types = TypeSound.DEAD, clip = first }, new Sound { types = TypeSound.DEAD, clip = new AudioClip() } };
        // Reflection replaces the manager's private sounds array with two DEAD entries, so the
        // first match should be returned and a PING lookup should give null.
        typeof(SoundManager).GetField("sounds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(SoundManager.Instance, sounds);
        Assert.Same(first, SoundManager.Instance.GetBySound(TypeSound.DEAD));
        Assert.Null(SoundManager.Instance.GetBySound(TypeSound.PING));
    }
}
