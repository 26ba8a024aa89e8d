// The five scenes in the order of the build settings, made as Unity's editor would: each method
// creates a scene's objects and sets their public fields as the inspector does. A button object
// is mapped to the public method that its OnClick calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The buttons of the current scene and what their OnClick calls.
    /// </summary>
    public static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

    /// <summary>
    /// When set, the menu scene holds an object with GoldSetter, as placing it in the editor does.
    /// </summary>
    public static int? gold;

    public static void Register()
    {
        Action<string, Action> add = (name, build) => Engine.AddScene(name, () => { buttons.Clear(); build(); });
        add("MenuScene", BuildMenu);
        add("SplashScreen", BuildSplash);
        add("GameScene", BuildGame);
        add("GameOverScene", BuildGameOver);
        add("InstructionScene", () => Level<InstructionSceneManager>());
    }

    static void BuildMenu()
    {
        GameObject menu = Obj("Menu", null);
        AudioSource click = Obj("ClickSound", null).AddComponent<AudioSource>();
        click.gameObject.AddComponent<ClickMutter>();
        MainMenu main = menu.AddComponent<MainMenu>();
        main.buttonClick = click;
        main.playT = Button("Play", main.PlayGame, null);
        main.qiotT = Button("Quit", main.QuitGame, null);
        main.Language = Button("Language", main.ChangeLanguage, null);
        main.resetHighscoreT = Button("ResetHighscore", main.ResetHighscore, null);
        main.MuteAudioT = Button("Mute", main.OnMuteAudio, null);
        main.AudioMutter = main.MuteAudioT.gameObject;
        main.UnmuteAudioT = Button("Unmute", main.OnUnMuteAudio, null);
        main.AudioUnmuter = main.UnmuteAudioT.gameObject;
        Button("Instructions", main.LoadInstruction, null);
        Button("Player1", main.Player1Selection, null);
        Button("Player2", main.Player2Selection, null);
        Button("Platinum", main.PlayerPlatinumSelection, null);
        main.highscoreText = Label("Highscore", "", null);
        main.optionsT = Label("Options", "", null);
        main.OptionsH = Label("OptionsHeader", "", null);
        main.AudioSettingsT = Label("AudioSettings", "", null);
        main.backT = Label("OptionsBack", "", null);
        main.BackButAudSetT = Label("AudioBack", "", null);
        main.SelChBackBut = Label("CharactersBack", "", null);
        main.SelchPlayT = Label("CharactersPlay", "", null);
        Obj("LoadInstruction", null).AddComponent<LoadInstruction>();
        Obj("OnSoundClick", null).AddComponent<OnSoundClick>();
        Obj("Pauser1", null).AddComponent<Pauser1>();
        if (gold != null)
        {
            Obj("GoldSetter", null).AddComponent<GoldSetter>().money = gold.Value;
        }

        // The character page: the scroll content with six panels, the balls and the shops.
        GameObject characters = Obj("Characters", null);
        var content = new GameObject("Content", typeof(RectTransform));
        content.transform.SetParent(characters.transform);
        SnapScroll scroll = content.AddComponent<SnapScroll>();
        scroll.panCount = 6;
        scroll.panOffset = 300;
        scroll.moveTime = 10f;
        scroll.scaleOffset = 1f;
        var panels = new Dictionary<string, object>();
        for (int i = 0; i < 6; i++)
        {
            GameObject panel = Engine.Prefab(new GameObject("Panel" + i, typeof(RectTransform)));
            ((RectTransform)panel.transform).sizeDelta = new Vector2(600f, 900f);
            panels["pan" + i] = panel;
        }
        Inspect(scroll, panels);
        Button("MainMenu", scroll.LoadMainMenu, characters);
        Text goldText = Label("Gold", "", characters);
        goldText.gameObject.AddComponent<GoldscoreText>().goldscoreText = goldText;
        CharBall<Char1ButAct>("CharBall1", characters);
        CharBall<Char2ButAct>("CharBall2", characters).audioSource = click;
        CharAlluminiumSelection platinum = CharBall<CharAlluminiumSelection>("CharPlatinum", characters);
        platinum.purchasePage = Shop("PlatinumShop", 100, "PlayerAlluminiumPur", characters);
        platinum.charSelPage = characters;
        string[] locked = { "CharSpace", "CharUndead" };
        for (int i = 0; i < locked.Length; i++)
        {
            CharMenBallSel ball = CharBall<CharMenBallSel>(locked[i], characters);
            ball.selObjIndex = 3 + i;
            ball.purStatName = locked[i] + "Pur";
            ball.audio = click;
            ball.purchasePage = Shop(locked[i] + "Shop", 200 + 100 * i, ball.purStatName, characters);
            ball.charSelPage = characters;
        }
    }

    static T CharBall<T>(string name, GameObject page) where T : MonoBehaviour, new()
    {
        GameObject ball = Obj(name, page);
        ball.AddComponent<Animator>();
        ball.AddComponent<Collider>();
        return ball.AddComponent<T>();
    }

    // Its Back button hides the shop and shows the character page again.
    static GameObject Shop(string name, int price, string statusKey, GameObject characters)
    {
        GameObject page = Obj(name, null);
        page.SetActive(false);
        PurchasePageManager shop = page.AddComponent<PurchasePageManager>();
        shop.price = price;
        shop.playerPrefsPurchaseStatus = statusKey;
        Text buy = Button("Buy", shop.Purchase, page);
        buy.text = "BUY " + price;
        shop.purchaseButton = buy.gameObject;
        shop.purchasedLabel = Label("Purchased", "PURCHASED", page).gameObject;
        shop.insufficientcoinsLabel = Label("NoCoins", "INSUFFICIENT COINS", page).gameObject;
        Button("Back", () => { page.SetActive(false); characters.SetActive(true); }, page);
        return page;
    }

    static void BuildSplash()
    {
        SplashScreen splash = Obj("Splash", null).AddComponent<SplashScreen>();
        splash.timer = 3f;
        splash.loadMessage = Label("LoadMessage", "", null);
        splash.Ball = Obj("Ball", null);
    }

    static void BuildGame()
    {
        GameManager game = Level<GameManager>();
        game.instructionText = Label("Instruction", "", null);
        GameObject platform = Engine.Prefab(new GameObject("Platform"));
        platform.transform.localScale = new Vector3(15f, 1f, 12f);
        platform.transform.position = new Vector3(30f, -7f, 0f);
        platform.AddComponent<Shifter>();
        PlatParralaxer pool = Obj("Platforms", null).AddComponent<PlatParralaxer>();
        pool.gameObject = platform;
        pool.poolSize = 10;
        pool.y = -7f;
    }

    static void BuildGameOver()
    {
        GameOverMenu menu = Obj("GameOverMenu", null).AddComponent<GameOverMenu>();
        menu.GameOverText = Label("GameOver", "", null);
        menu.ReplayT = Button("Replay", menu.OnRestart, null);
        menu.MainMenuT = Button("MainMenu", menu.OnMainMenu, null);
        menu.QuitT = Button("Quit", menu.Exit, null);
        Obj("Ad", null).AddComponent<AdScript>();
    }

    // The game and instruction levels: the manager with its music, labels, buttons and prefabs,
    // the Pauser and the countdown.
    static T Level<T>() where T : MonoBehaviour, new()
    {
        GameObject manager = Obj(typeof(T).Name, null);
        manager.AddComponent<AudioSource>();
        var fields = new Dictionary<string, object>();
        fields["scoreText"] = Label("Score", "0", null);
        fields["hpInfo"] = Label("Hp", "", null);
        string[,] hud =
        {
            { "pauseButton", "pauseT", "Pause", "OnApplicationPause" },
            { "resumeButton", "resumeT", "Resume", "ResumeGame" },
            { "menuButton", "mainMenuT", "Menu", "LoadMainMenu" },
            { "exitButton", "QuitT", "Exit", "OnApplicationQuit" },
            { "muteAudioButton", "MuteAudioT", "Mute", "MuteAudio" },
            { "unmuteAudioButton", "unmuteAudioT", "Unmute", "UnuteAudio" }
        };
        for (int i = 0; i < hud.GetLength(0); i++)
        {
            // The value true is what Pause hands to OnApplicationPause; the other methods take none.
            string method = hud[i, 3];
            Text label = Button(hud[i, 2], () => manager.SendMessage(method, true), null);
            fields[hud[i, 0]] = label.gameObject;
            fields[hud[i, 1]] = label;
        }
        for (int i = 1; i <= 5; i++)
        {
            fields["track" + i] = new AudioClip { name = "track" + i };
        }
        string[,] pickups =
        {
            { "redObject", "Red" }, { "greenObject", "Green" }, { "bombObject", "Bomb" }, { "goldObject", "Gold" },
            { "redObject2", "Red2" }, { "greenObject2", "Green2" }, { "goldObject2", "Gold2" }, { "bombObject2", "Bomb2" },
            { "rosegoldlObject", "RoseGold" }, { "shieldObject", "shield" }
        };
        GameObject explosion = Prefab("Explosion", "Untagged");
        for (int i = 0; i < pickups.GetLength(0); i++)
        {
            string tag = pickups[i, 1];
            GameObject pickup = Prefab(tag, tag);
            pickup.AddComponent<Collider>();
            pickup.AddComponent<Shifter>();
            if (tag.StartsWith("Bomb"))
            {
                pickup.AddComponent<BombBehaviour>().explosionObject = explosion;
            }
            if (tag.StartsWith("Green") || tag.StartsWith("Gold"))
            {
                // The effect's Animator stays off until a collision starts it.
                pickup.AddComponent<Animator>().enabled = false;
                pickup.AddComponent<CollisionEffect>();
            }
            fields[pickups[i, 0]] = pickup;
        }
        fields["playerObject1"] = Ball<BallBehaviour>("Ball1", fields);
        fields["playerObject2"] = Ball<BallBehaviour>("Ball2", fields);
        fields["playerObjectPlatinum"] = Ball<PlatinumBallBehaviour>("PlatinumBall", fields);
        fields["spaceObject"] = Ball<SpaceSphereBehaviour>("SpaceBall", fields);
        // The undead ball plays by the game's rules, where its three extra lives count.
        fields["undeadObject"] = Ball<BallBehaviour>("UndeadBall", fields);
        T level = Inspect(manager.AddComponent<T>(), fields);
        Inspect(Obj("Pauser", null).AddComponent<Pauser>(), fields);
        Obj("Tminus", null).AddComponent<Tminus>();
        return level;
    }

    // A ball prefab sits at its start position, with its own Swipe and Rigidbody.
    static GameObject Ball<T>(string name, Dictionary<string, object> prefabs) where T : MonoBehaviour, new()
    {
        GameObject ball = Prefab(name, "Player");
        ball.transform.position = new Vector3(45f, 0f, 0f);
        T behaviour = ball.AddComponent<T>();
        var own = new Dictionary<string, object>(prefabs);
        own["swipeControls"] = ball.AddComponent<Swipe>();
        own["rig"] = ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        Inspect(behaviour, own);
        return ball;
    }

    static GameObject Prefab(string name, string tag)
    {
        GameObject prefab = Engine.Prefab(new GameObject(name));
        prefab.tag = tag;
        prefab.transform.localScale = new Vector3(2f, 2f, 2f);
        return prefab;
    }

    static GameObject Obj(string name, GameObject parent)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        return go;
    }

    static Text Label(string name, string text, GameObject parent)
    {
        var go = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        Text label = go.AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Text Button(string name, Action onClick, GameObject parent)
    {
        Text label = Label(name, name.ToUpperInvariant(), parent);
        buttons[label.gameObject] = onClick;
        return label;
    }

    // Sets each public field whose name is a key, as the inspector does.
    static T Inspect<T>(T component, Dictionary<string, object> values)
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value;
            if (values.TryGetValue(field.Name, out value))
            {
                field.SetValue(component, value);
            }
        }
        return component;
    }
}
