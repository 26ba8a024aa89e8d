/*
 * Each test starts from a fresh menu built by Play, drives the game with text commands, and checks
 * ball positions, GameManager's static fields, PlayerPrefs and the screen text. Next steps through
 * harmless rows until a tag shows up, and Take steers into it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules a run rests on.
/// </summary>
public class RuleTests : Play
{
    [Fact]
    public void KeysAndSwipesMoveOneLaneAndNeverOffTheGrid()
    {
        Run("click Play", "wait 3", "wait 0.1");
        // Three presses of w from the middle lane stop at y 4, so the lanes are -4, 0 and 4 and a
        // press past the edge is ignored.
        Run("press w", "wait 0.2", "press w", "wait 0.2", "press w", "wait 0.2");
        Assert.Equal(new Vector3(45f, 4f, 0f), Player().transform.position);
        Run("press s", "wait 0.2", "press s", "wait 0.2", "press s", "wait 0.2");
        Assert.Equal(new Vector3(45f, -4f, 0f), Player().transform.position);
        Run("swipe right", "wait 0.2", "swipe right", "wait 0.2", "swipe right", "wait 0.2");
        Assert.Equal(new Vector3(45f, -4f, 4f), Player().transform.position);
        // Trace: z goes 4, 0, -4 and then stays at -4; swipe up lifts y from -4 to 0.
        Run("swipe left", "wait 0.2", "press a", "wait 0.2", "swipe left", "wait 0.2", "swipe up", "wait 0.2");
        Assert.Contains("player: (45.0, 0.0, -4.0)\n", screen);
    }

    [Fact]
    public void ShieldTurnsTheNextRowsGreen()
    {
        StartRun(0, 1);
        Next("shield");
        Take("shield");
        Assert.True(GameManager.Instance.shielded);
        // Takes any cell of the row after the shield, so the row checked next was spawned while
        // shielded.
        Take(NextRow().Select(go => go.tag).ToArray());
        Assert.All(NextRow(), go => Assert.Equal("Green", go.tag));
    }

    [Fact]
    public void GoldIsSavedAndShownOnTheCharacterPage()
    {
        StartRun(0, 1);
        Next("RoseGold");
        Take("RoseGold");
        Next("Gold2");
        int gold = PlayerPrefs.GetInt("Gold");
        Take("Gold2");
        Run("wait 0.5");
        // One Gold2 adds 3 to the saved gold, once the half second has passed.
        Assert.Equal(gold + 3, PlayerPrefs.GetInt("Gold"));
        Run("click Pause", "click Menu");
        Assert.Contains("Gold: x " + (gold + 3) + "\n", screen);
    }

    [Fact]
    public void HighScoreIsKeptWhenTheRunDoesNotBeatIt()
    {
        StartRun(0, 50);
        Next("Bomb");
        Take("Bomb");
        // Two bombs end the run; 50 is above anything scored, so the saved best stays.
        Next("Bomb");
        Take("Bomb");
        Assert.True(GameManager.gameOver);
        Run("wait 2.1");
        Assert.Equal("GameOverScene", Engine.sceneName);
        Assert.Equal(50, PlayerPrefs.GetInt("Highscore"));
    }

    [Fact]
    public void ScoreBelowZeroReturnsToTheMenu()
    {
        StartRun(0, 1);
        // Next may take Red cells on the way, so a margin of 20 keeps the score from going
        // negative early; the reset to 0 lets Red2 push it below zero.
        GameManager.score = 20;
        Next("Red2");
        GameManager.score = 0;
        Take("Red2");
        Assert.Equal("MenuScene", Engine.sceneName);
    }
}
