/*
 * Covers the first-run tutorial inside the game scene and the separate instruction level. Each
 * tutorial message is reached by taking the pickup the one before it shows. The tests also check
 * pause and resume speeds and how each mode ends at RoseGold.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The first-run tutorial of the game scene and the instruction level.
/// </summary>
public class TutorialTests : Play
{
    const string Swipes = "Instruction: Use swipes to move the ball\n";

    [Fact]
    public void FirstRunShowsTheMessagesInTurnAndRoseGoldEndsIt()
    {
        // The countdown has run 2.5 seconds, the tutorial is already on, and the first message
        // appears only one second later.
        Run("click Play", "wait 3", "wait 2.5");
        Assert.True(GameManager.instruction);
        Assert.DoesNotContain("Instruction:", screen);
        Assert.Contains(Swipes, Run("wait 1"));
        Assert.Contains("Instruction: Collect gold coins", Run("wait 3"));
        Assert.Contains("Instruction: You can further use", Run("wait 3"));
        Take("Gold2");
        // Take advances frames without Run, so the screen is read again.
        Assert.Contains("Instruction: Avoid collecting bombs", screen = Game.Screen());
        Take("Bomb2");
        Assert.Contains("Instruction: Try to aviod collecting these cubes", screen = Game.Screen());
        Take("Red2");
        Assert.Contains("Instruction: By collecting these coins", screen = Game.Screen());
        Take("Green");
        Assert.Contains("Instruction: Try to grab these spheres", screen = Game.Screen());
        // Tutorial pickups, Green included, leave the score at 0.
        Assert.Equal(0, GameManager.score);
        Take("RoseGold");
        Assert.False(GameManager.instruction);
        Assert.DoesNotContain("Instruction:", Run("wait 0.1"));
        // After RoseGold, rows hold the normal Red, Green and Bomb pickups, and Green scores
        // again.
        Assert.Contains(NextRow(), go => go.tag == "Red" || go.tag == "Green" || go.tag == "Bomb");
        Next("Green");
        int score = GameManager.score;
        Take("Green");
        Assert.Equal(score + 1, GameManager.score);
    }

    [Fact]
    public void ResumeInTheTutorialRestoresTheSpeedOfThePause()
    {
        Run("click Play", "wait 3", "wait 3.5");
        float x = NextRow()[0].transform.position.x;
        Run("click Pause", "wait 1");
        // While paused the row stays at the same x to one decimal place.
        Assert.Equal(x, NextRow()[0].transform.position.x, 1);
        Run("click Resume", "wait 1");
        // One second after Resume the row has moved about 15 units, the speed it had before the
        // pause.
        Assert.Equal(x + 15f, NextRow()[0].transform.position.x, 0.5);
        Take("Gold2");
        Assert.Contains("Instruction: Avoid collecting bombs", Game.Screen());
    }

    [Fact]
    public void InstructionLevelPlaysItsPickupsAndEndsAtRoseGold()
    {
        PlayerPrefs.SetInt("Highscore", 1);
        Run("click Instructions");
        Assert.Equal("InstructionScene", Engine.sceneName);
        Run("wait 0.1");
        // The level's speed after 0.1 seconds lies between 15 and 16.
        Assert.InRange(InstructionSceneManager.moveSpeed, 15f, 16f);
        Assert.Contains("Pause: PAUSE\n", screen);
        Assert.Contains("player: (45.0, 0.0, 0.0)\n", screen);
        // The first row waits at x -45 and only starts moving after about three seconds.
        Assert.All(NextRow(), go => Assert.Equal(-45f, go.transform.position.x));
        Run("wait 3.1");
        Assert.True(NextRow()[0].transform.position.x > -45f);
        Take("Green");
        Assert.Contains("Score: 1\n", Run("wait 0.1"));
        // After the Green comes a single Red in the upper lane, at y 4 and z 0.
        GameObject red = Assert.Single(NextRow());
        Assert.Equal("Red", red.tag);
        Assert.Equal(new Vector3(4f, 0f, 0f), new Vector3(red.transform.position.y, red.transform.position.z, 0f));
        Take("Red");
        Assert.Contains("Score: 0\n", Run("wait 0.1"));
        float x = Assert.Single(NextRow(), go => go.tag == "Green").transform.position.x;
        Run("click Pause", "wait 1");
        Assert.Equal(x, NextRow()[0].transform.position.x, 1);
        Run("click Resume", "wait 0.5");
        // More than 10 units in half a second after Resume.
        Assert.True(NextRow()[0].transform.position.x > x + 10f);
        Run("click Pause", "click Menu");
        Assert.Equal("MenuScene", Engine.sceneName);

        Run("click Instructions", "wait 3.2");
        InstructionSceneManager level = InstructionSceneManager.Instance;
        // Spawns a RoseGold row directly, so the level's end can be reached at once.
        level.BlockSpawner(0f, level.rosegoldlObject);
        Take("RoseGold");
        // The scene lasts about two seconds after RoseGold before it switches to GameOverScene.
        Run("wait 1.9");
        Assert.Equal("InstructionScene", Engine.sceneName);
        Run("wait 0.2");
        Assert.Equal("GameOverScene", Engine.sceneName);
        // Replay leads to a scored run, since a Green now gives 1 where the tutorial gave 0.
        Run("click Replay", "wait 3", "wait 3.1");
        Take("Green");
        Assert.Equal(1, GameManager.score);
    }
}
