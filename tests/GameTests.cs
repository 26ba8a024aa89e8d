using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void MenuFollowsTheLanguageAndSavesTheChoicesThatTheGameApplies()
    {
        Assert.Contains("Play: PLAY\n", screen);
        Assert.Contains("Language: 汉语\n", screen);
        PlayerPrefs.SetInt("Highscore", 12);
        Run("click Language");
        Assert.Contains("Play: 开始\n", screen);
        Assert.Contains("Highscore: 最佳结果 : 12\n", screen);
        Run("click ResetHighscore", "click Language");
        Assert.Contains("Highscore: HIGHSCORE : 0\n", screen);
        Run("click Player2");
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedObject"));
        Run("click Platinum", "click Player1", "click Unmute");
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedObject"));
        Assert.Equal(1, PlayerPrefs.GetInt("BackAudioState"));
        Run("click Play");
        Assert.Equal("SplashScreen", Engine.sceneName);
        Run("wait 3.1");
        Assert.Equal("GameScene", Engine.sceneName);
        Assert.Contains("Mute: MUTE AUDIO\n", screen);
        Assert.DoesNotContain("Unmute:", screen);
        Assert.False(GameManager.Instance.GetComponent<AudioSource>().mute);
        Assert.Contains("nothing shown", Run("click Menu"));
        Run("click Pause", "click Menu", "click Quit");
        Assert.Equal("MenuScene", Engine.sceneName);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LoadingScreenShowsItsMessageThenLoadsTheGame()
    {
        PlayerPrefs.SetInt("Language", 1);
        Run("click Play", "wait 2.9");
        Assert.Contains("LoadMessage:  游戏在装载呢。请等一下\n", screen);
        Run("wait 0.2");
        Assert.Equal("GameScene", Engine.sceneName);
    }

    [Fact]
    public void RunScoresPickupsLosesHpToABombEndsOnTheNextAndSavesTheHighScore()
    {
        StartRun(0, 1);
        Assert.Equal("Green", Take("Green"));
        Assert.Equal(1, GameManager.score);
        Next("Red");
        int score = GameManager.score;
        Take("Red");
        Assert.Equal(score - 1, GameManager.score);
        Next("Green");
        Take("Green");
        Take("Green");
        Assert.Contains("Score: " + GameManager.score + "\n", screen = Game.Screen());
        Assert.Contains("Hp: 2\n", screen);
        Next("Bomb");
        Take("Bomb");
        Assert.Equal(0f, GameManager.hp);
        Assert.False(GameManager.gameOver);
        Next("Bomb");
        score = GameManager.score;
        Take("Bomb");
        Assert.True(GameManager.gameOver);
        Assert.Equal(score, PlayerPrefs.GetInt("Highscore"));
        Run("wait 1.9");
        Assert.Equal("GameScene", Engine.sceneName);
        Run("wait 0.2");
        Assert.Equal("GameOverScene", Engine.sceneName);
    }
}
