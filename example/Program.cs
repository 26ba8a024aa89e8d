// The start: a console program that plays the Unity engine's part for the game's scripts. It
// builds the scenes, reads one command a line from standard input, feeds it to the engine
// stand-in and prints the screen as text after each. It ends at Application.Quit or at the end
// of input.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static void Main(string[] args)
    {
        int at = Array.IndexOf(args, "--gold");
        Console.Write(Game.Start("PlayerPrefs.txt", at >= 0 ? int.Parse(args[at + 1]) : (int?)null));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Game.Run(line));
        }
    }
}

public static class Game
{
    /// <summary>
    /// Starts at the menu, with PlayerPrefs kept in prefsFile (in memory when null).
    /// </summary>
    public static string Start(string prefsFile, int? gold)
    {
        Engine.Reset(prefsFile);
        Scenes.gold = gold;
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Frame();
        return Screen();
    }

    /// <summary>
    /// press w|a|s|d, swipe up|down|left|right, click NAME, drag NAME DX, wait SECONDS, look.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        string argument = words.Length > 1 ? words[1] : "";
        KeyCode key;
        switch (words[0])
        {
            case "press":
                if (argument.Length != 1 || !Enum.TryParse(argument, true, out key))
                    return "press takes w, a, s or d\n";
                Engine.PressKey(key);
                Engine.Frame();
                return Screen();
            case "swipe":
                return Swipe(argument);
            case "click":
                return Click(argument);
            case "drag":
                float dx;
                if (words.Length < 3 || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx))
                    return "drag takes a name and a distance in pixels\n";
                return Drag(argument, dx);
            case "wait":
                double seconds;
                if (!double.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    return "wait takes seconds\n";
                for (int frames = (int)Math.Round(seconds * 60); frames > 0 && !Engine.quit; frames--)
                    Engine.Frame();
                return Screen();
            case "look":
                return Look() + Screen();
        }
        return "unknown command: " + line + "\n";
    }

    // The press and the release are a frame apart, 300 pixels from the centre of the screen; the
    // ball reads the swipe in the frame after the release.
    static string Swipe(string direction)
    {
        var centre = new Vector3(540f, 960f, 0f);
        Vector3 move;
        switch (direction)
        {
            case "up": move = new Vector3(0f, 300f, 0f); break;
            case "down": move = new Vector3(0f, -300f, 0f); break;
            case "left": move = new Vector3(-300f, 0f, 0f); break;
            case "right": move = new Vector3(300f, 0f, 0f); break;
            default: return "swipe takes up, down, left or right\n";
        }
        Engine.Mouse(centre, true, false);
        Engine.Frame();
        Engine.Mouse(centre + move, false, true);
        Engine.Frame();
        Engine.Frame();
        return Screen();
    }

    // A button's OnClick, else OnMouseDown on a shown object with a Collider.
    static string Click(string name)
    {
        GameObject target = Shown(name);
        Action onClick;
        if (target == null)
            return "nothing shown is called " + name + "\n";
        if (Scenes.buttons.TryGetValue(target, out onClick))
        {
            try
            {
                onClick();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + " in the OnClick of " + name + ": " + e.Message);
            }
        }
        else if (target.GetComponent<Collider>() != null)
            target.SendMessage("OnMouseDown");
        else
            return name + " takes no clicks\n";
        Engine.Frame();
        return Screen();
    }

    // As the panel's event trigger does: Scrolling(true), the move, then Scrolling(false).
    static string Drag(string name, float dx)
    {
        GameObject target = Shown(name);
        SnapScroll scroll = target == null ? null : target.GetComponent<SnapScroll>();
        if (scroll == null)
            return "nothing shown called " + name + " scrolls\n";
        var content = (RectTransform)target.transform;
        scroll.Scrolling(true);
        content.anchoredPosition = new Vector2(content.anchoredPosition.x + dx, content.anchoredPosition.y);
        Engine.Frame();
        scroll.Scrolling(false);
        Engine.Frame();
        return Screen();
    }

    static GameObject Shown(string name)
    {
        foreach (GameObject go in Engine.Objects)
        {
            if (go.name == name && go.activeInHierarchy)
                return go;
        }
        return null;
    }

    /// <summary>
    /// The scene, the time, each shown Text and the player's position.
    /// </summary>
    public static string Screen()
    {
        var screen = new StringBuilder();
        screen.AppendFormat(CultureInfo.InvariantCulture, "== {0} at {1:F2} s\n", Engine.sceneName, Engine.time);
        string player = "none";
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy)
                continue;
            Text text = go.GetComponent<Text>();
            if (text != null)
                screen.Append(go.name + ": " + text.text + "\n");
            if (go.tag == "Player")
                player = go.transform.position.ToString();
        }
        screen.Append("player: " + player + "\n");
        if (Engine.quit)
            screen.Append("quit\n");
        return screen.ToString();
    }

    // Every shown object with its tag and position, and an AudioSource's state.
    static string Look()
    {
        var look = new StringBuilder();
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy)
                continue;
            look.Append(go.name + " [" + go.tag + "] " + go.transform.position + " scale " + go.transform.localScale);
            AudioSource audio = go.GetComponent<AudioSource>();
            if (audio != null)
                look.Append(" audio " + (audio.isPlaying ? "playing" : "stopped") + (audio.mute ? ", muted" : ""));
            look.Append("\n");
        }
        return look.ToString();
    }
}
