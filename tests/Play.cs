using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game at the menu as a new process would, with PlayerPrefs in memory, and
/// plays it through the example's commands. A test fails on any exception in a message.
/// </summary>
public abstract class Play : IDisposable
{
    static readonly string[] pickups = { "Red", "Green", "Bomb", "Gold", "Red2", "Green2", "Gold2", "Bomb2", "RoseGold", "shield" };
    protected readonly StringWriter output = new StringWriter();
    protected string screen;

    protected Play()
    {
        Console.SetOut(output);
        foreach (Type type in typeof(GameManager).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
        GameManager.gameOver = true;
        InstructionSceneManager.changeLevel = true;
        screen = Game.Start(null, null);
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
    }

    protected string Run(params string[] commands)
    {
        foreach (string command in commands)
            screen = Game.Run(command);
        return screen;
    }

    /// <summary>
    /// From the menu through the loading screen to the end of the countdown, with ball index
    /// selected and a saved high score.
    /// </summary>
    protected void StartRun(int ball, int highscore)
    {
        PlayerPrefs.SetInt("Highscore", highscore);
        PlayerPrefs.SetInt("SelectedObject", ball);
        Run("click Play", "wait 3");
        Assert.Equal("GameScene", Engine.sceneName);
        Run("wait 3.05");
        Assert.True(Tminus.countdownFinished);
    }

    protected static GameObject Player()
    {
        return Shown().FirstOrDefault(go => go.tag == "Player");
    }

    protected static IEnumerable<GameObject> Shown()
    {
        return Engine.Objects.Where(go => go.activeInHierarchy);
    }

    /// <summary>
    /// The pickups of the row that comes next, ahead of the ball.
    /// </summary>
    protected static List<GameObject> NextRow()
    {
        float x = Player().transform.position.x;
        List<GameObject> ahead = Shown().Where(go => pickups.Contains(go.tag) && go.transform.position.x < x - 2.5f).ToList();
        if (ahead.Count == 0)
            return ahead;
        float rowX = ahead.Max(go => go.transform.position.x);
        return ahead.Where(go => Math.Abs(go.transform.position.x - rowX) < 0.5f).ToList();
    }

    /// <summary>
    /// Takes the nearest harmless cell of each row until the next row holds a cell with the tag.
    /// </summary>
    protected void Next(string tag)
    {
        for (int rows = 0; rows < 20 && !NextRow().Any(go => go.tag == tag); rows++)
            Take("Green", "Green2", "Gold", "Gold2", "Red");
        Assert.Contains(NextRow(), go => go.tag == tag);
    }

    /// <summary>
    /// Moves the ball one lane at a time, by keys, into the lane of the next row's nearest cell
    /// with one of the tags, and lets that cell reach the ball. Returns its tag.
    /// </summary>
    protected string Take(params string[] tags)
    {
        List<GameObject> row = NextRow();
        Vector3 ball = Player().transform.position;
        GameObject cell = row.Where(go => tags.Contains(go.tag))
            .OrderBy(go => Math.Abs(go.transform.position.y - ball.y) + Math.Abs(go.transform.position.z - ball.z)).FirstOrDefault();
        Assert.True(cell != null, "no " + string.Join(" or ", tags) + " in the next row: " + string.Join(" ", row.Select(go => go.tag)));
        Vector3 target = cell.transform.position;
        for (int step = 0; step < 4; step++)
        {
            Vector3 at = Player().transform.position;
            if (at.y != target.y || at.z != target.z)
                Run("press " + (at.y < target.y ? "w" : at.y > target.y ? "s" : at.z < target.z ? "d" : "a"), "wait 0.2");
        }
        for (int frames = 0; frames < 600 && cell != null && cell.transform.position.x < Player().transform.position.x + 2f; frames++)
            Engine.Frame();
        Engine.Frame();
        return cell.tag;
    }
}
