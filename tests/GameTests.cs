/*
 * xUnit facts that drive the game through the helpers of Play. Each fact sends scripted commands
 * to Run: "click" a named object, "wait" some seconds, or "press" a key. It then checks the screen
 * text, PlayerPrefs, Engine.sceneName and the GameManager statics. Next and Take line up and
 * collect pickups of a given tag, and StartRun begins a run for a chosen character. Several facts
 * go from the menu into a run and back within one test, so each check depends on the state left by
 * the commands before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void MenuFollowsTheLanguageAndSavesTheChoicesThatTheGameApplies()
    {
        // Before any click the menu reads in English, and the Language button shows its Chinese
        // label.
        Assert.Contains("Play: PLAY\n", screen);
        Assert.Contains("Language: 汉语\n", screen);
        // The high score is written straight to PlayerPrefs, so the 12 seen after the switch shows
        // that the label is read from the saved value.
        PlayerPrefs.SetInt("Highscore", 12);
        Run("click Language");
        Assert.Contains("Play: 开始\n", screen);
        Assert.Contains("Highscore: 最佳结果 : 12\n", screen);
        // Switching the language back rebuilds the English label, which now shows the 0 left by
        // the reset.
        Run("click ResetHighscore", "click Language");
        Assert.Contains("Highscore: HIGHSCORE : 0\n", screen);
        Run("click Player2");
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedObject"));
        // Player1 is clicked last, so SelectedObject ends at 0, and Unmute stores BackAudioState
        // as 1.
        Run("click Platinum", "click Player1", "click Unmute");
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedObject"));
        Assert.Equal(1, PlayerPrefs.GetInt("BackAudioState"));
        Run("click Play");
        // Together with the loading-screen test, the switch to GameScene comes between 2.9 and 3.1
        // seconds after Play.
        Assert.Equal("SplashScreen", Engine.sceneName);
        Run("wait 3.1");
        Assert.Equal("GameScene", Engine.sceneName);
        // The menu's Unmute choice carries into the game: the Mute button shows, and the manager's
        // AudioSource is not muted.
        Assert.Contains("Mute: MUTE AUDIO\n", screen);
        Assert.DoesNotContain("Unmute:", screen);
        Assert.False(GameManager.Instance.GetComponent<AudioSource>().mute);
        // Before Pause the Menu button is not on screen, so Run reports that the click found
        // nothing shown.
        Assert.Contains("nothing shown", Run("click Menu"));
        Run("click Pause", "click Menu", "click Quit");
        Assert.Equal("MenuScene", Engine.sceneName);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LoadingScreenShowsItsMessageThenLoadsTheGame()
    {
        // Language 1 is set in PlayerPrefs before Play, so the splash message appears in Chinese.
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
        // The speed starts between 15 and 25, and one second of waiting raises it by about 1.8,
        // checked to within 0.1.
        float speed = GameManager.moveSpeed;
        Assert.InRange(speed, 15f, 25f);
        Run("wait 1");
        Assert.Equal(speed + 1.8f, GameManager.moveSpeed, 0.1);
        // A green pickup raises the score from 0 to 1, and a red one lowers it by 1.
        Assert.Equal("Green", Take("Green"));
        Assert.Equal(1, GameManager.score);
        Next("Red");
        int score = GameManager.score;
        Take("Red");
        Assert.Equal(score - 1, GameManager.score);
        Next("Green");
        Take("Green");
        Take("Green");
        // The screen is re-read here so that the checks below see the score after both green
        // pickups.
        Assert.Contains("Score: " + GameManager.score + "\n", screen = Game.Screen());
        Assert.Contains("Hp: 2\n", screen);
        Next("Bomb");
        // From 2, one bomb brings hp to 0 but does not end the run; only the next bomb sets
        // gameOver.
        Take("Bomb");
        Assert.Equal(0f, GameManager.hp);
        Assert.False(GameManager.gameOver);
        Next("Bomb");
        score = GameManager.score;
        Take("Bomb");
        Assert.True(GameManager.gameOver);
        // The score at the moment of game over is saved as the high score.
        Assert.Equal(score, PlayerPrefs.GetInt("Highscore"));
        // The scene stays GameScene 1.9 seconds after the last bomb and becomes GameOverScene by
        // 2.1 seconds.
        Run("wait 1.9");
        Assert.Equal("GameScene", Engine.sceneName);
        Run("wait 0.2");
        Assert.Equal("GameOverScene", Engine.sceneName);
    }

    [Fact]
    public void PauseStopsTheRunResumeGoesOnAndTheButtonsMuteMenuAndExit()
    {
        StartRun(0, 1);
        Run("click Unmute");
        Assert.False(GameManager.Instance.GetComponent<AudioSource>().mute);
        Run("click Pause");
        Assert.DoesNotContain("Pause:", screen);
        Assert.Contains("Resume: RESUME\n", screen);
        Assert.Contains("Menu: MAIN MENU\n", screen);
        Assert.Contains("Exit: QUIT\n", screen);
        // The x of the first object in the next row is the yardstick: it must not change while
        // paused.
        float x = NextRow()[0].transform.position.x;
        Run("press w", "wait 1");
        Assert.Contains("player: (45.0, 0.0, 0.0)\n", screen);
        Assert.Equal(x, NextRow()[0].transform.position.x);
        Run("click Resume", "wait 0.5");
        Assert.Contains("Pause: PAUSE\n", screen);
        Assert.DoesNotContain("Resume:", screen);
        // After resuming, half a second of play moves that object more than 5 units in x.
        Assert.True(NextRow()[0].transform.position.x > x + 5f);
        Run("click Pause", "click Menu");
        Assert.Equal("MenuScene", Engine.sceneName);
        // A second run in the same test starts from the menu again; here Mute stores
        // BackAudioState as 0.
        StartRun(0, 1);
        Run("click Mute");
        Assert.True(GameManager.Instance.GetComponent<AudioSource>().mute);
        Assert.Equal(0, PlayerPrefs.GetInt("BackAudioState"));
        Run("click Pause", "click Exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PlatinumAndSpaceBallsSpawnAndScoreTheirOwnRows()
    {
        StartRun(2, 1);
        Assert.NotNull(Player().GetComponent<PlatinumBallBehaviour>());
        // Character 2 has PlatinumBallBehaviour, its first row sits near x 15, and a green pickup
        // is worth 2.
        Assert.Equal(15f, NextRow()[0].transform.position.x, 2.0);
        Next("Green");
        int score = GameManager.score;
        Take("Green");
        Assert.Equal(score + 2, GameManager.score);
        AssertGoldIsRare(Player());
        Run("click Pause", "click Menu");
        StartRun(3, 1);
        Assert.NotNull(Player().GetComponent<SpaceSphereBehaviour>());
        // Character 3 starts at a score of 100, and a green pickup is worth 1; character 4 is
        // UndeadBall and starts with 4 hp.
        Assert.Equal(100, GameManager.score);
        Next("Green");
        score = GameManager.score;
        Take("Green");
        Assert.Equal(score + 1, GameManager.score);
        AssertGoldIsRare(Player());
        Run("click Pause", "click Menu");
        StartRun(4, 1);
        Assert.Equal("UndeadBall(Clone)", Player().name);
        Assert.Contains("Hp: 4\n", screen);
    }

    // A hundred rows of each spawner hold a few gold pickups at most.
    static void AssertGoldIsRare(GameObject ball)
    {
        // For each spawner, the gold-tagged objects are counted before and after the ball receives
        // that spawner's message 100 times, so only the new gold is counted.
        foreach (string spawner in new[] { "Spawner", "Spawner2" })
        {
            int gold = Shown().Count(go => go.tag.StartsWith("Gold"));
            for (int i = 0; i < 100; i++)
                ball.SendMessage(spawner, 0f);
            Assert.InRange(Shown().Count(go => go.tag.StartsWith("Gold")) - gold, 0, 5);
        }
    }

    void PlayToGameOver()
    {
        // Bombs are taken one by one until gameOver, then 2.1 seconds pass so that the scene
        // change, which came after 1.9 seconds in the run test, has happened.
        while (!GameManager.gameOver)
        {
            Next("Bomb");
            Take("Bomb");
        }
        Run("wait 2.1");
        Assert.Equal("GameOverScene", Engine.sceneName);
    }

    [Fact]
    public void GameOverShowsItsLabelsAndTheAdAndRoutesItsButtons()
    {
        StartRun(0, 1);
        PlayToGameOver();
        // The GameOver labels are up after 0.7 seconds, but the interstitial ad is logged only
        // after a further 0.4.
        Assert.Contains("GameOver: GAME OVER\n", Run("wait 0.7"));
        Assert.Contains("Replay: REPLAY\n", screen);
        Assert.DoesNotContain("shown", output.ToString());
        Run("wait 0.4");
        Assert.Contains("Interstitial ad ca-app-pub-0000000000000000/0000000000 shown", output.ToString());
        // The language is changed in PlayerPrefs before Replay, so the next game-over label is in
        // Chinese.
        PlayerPrefs.SetInt("Language", 1);
        Run("click Replay");
        Assert.Equal("SplashScreen", Engine.sceneName);
        Run("wait 3", "wait 3.1");
        PlayToGameOver();
        Assert.Contains("GameOver: 游戏结束\n", Run("wait 0.1"));
        Run("click MainMenu");
        Assert.Equal("MenuScene", Engine.sceneName);
        Run("click Play", "wait 3", "wait 3.1");
        PlayToGameOver();
        Run("click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PlatformsRecycleBombsExplodeAndPickupsRunTheirEffect()
    {
        StartRun(0, 1);
        Run("wait 2");
        // After two seconds there are ten platforms exactly 15 apart, the foremost at x 30.5 or
        // less.
        float[] xs = Shown().Where(go => go.name == "Platform(Clone)").Select(go => go.transform.position.x).OrderByDescending(x => x).ToArray();
        Assert.Equal(10, xs.Length);
        Assert.True(xs[0] <= 30.5f);
        for (int i = 1; i < xs.Length; i++)
            Assert.Equal(xs[i - 1] - 15f, xs[i], 0.01);
        Next("Green");
        Take("Green");
        Next("Bomb");
        int explosions = Shown().Count(go => go.name == "Explosion(Clone)");
        // Taking a bomb adds exactly one explosion, placed at the ball's y and z; x is not
        // checked.
        Take("Bomb");
        Vector3 ball = Player().transform.position;
        GameObject explosion = Shown().Last(go => go.name == "Explosion(Clone)");
        Assert.Equal(explosions + 1, Shown().Count(go => go.name == "Explosion(Clone)"));
        Assert.Equal(ball.y, explosion.transform.position.y);
        Assert.Equal(ball.z, explosion.transform.position.z);
    }
}
