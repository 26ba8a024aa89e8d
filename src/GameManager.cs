/*
 * Runs one play session of a ball game: Start spawns the saved player prefab, picks a random music
 * track and applies saved audio and language settings, while Update ramps speed, shows score and
 * hp and ends the run. Collision(Collider) branches on the touched object's tag to change score,
 * hp, stored gold and shield state, then places new rows through Spawner, Spawner2,
 * RoseGoldSpawner or BlockSpawner. Each row is a 3 by 3 grid of prefabs offset from the ball along
 * negative x under one empty parent. State travels through static fields and PlayerPrefs, and a
 * first-run tutorial is timed by the timeLabel countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// The integer values are what SwitchPlayer stores under the "SelectedObject" key and what
    /// Start casts back from that key, so renumbering a member changes which prefab an existing
    /// save loads. A missing key reads as 0, which gives OBJECT1.
    /// </summary>
    public enum ObjectEnum
    {
        OBJECT1 = 0,
        OBJECT2 = 1,
        OBJECT_PLATINUM = 2,
        OBJECT_SPACE = 3,
        UNDEAD_OBJECT = 4
    }
    /// <summary>
    /// Taken from the spawned player in Start. Its x position is the reference for every row
    /// placement, and a fatal bomb hit clears isKinematic on it. The spawners all read it, so they
    /// depend on Start having run first.
    /// </summary>
    private Rigidbody rig;
    private GameObject player;
    public GameObject playerObject1;
    public GameObject playerObject2;
    public GameObject playerObjectPlatinum;
    public GameObject spaceObject;
    public GameObject muteAudioButton;
    public GameObject unmuteAudioButton;
    public Text scoreText;

    public AudioClip track1;
    public AudioClip track2;
    public AudioClip track3;
    public AudioClip track4;
    public AudioClip track5;
    public static int index;
    /// <summary>
    /// Static, so the value outlives this object. Start zeroes it before SwitchPlayer runs, which
    /// lets OBJECT_SPACE and UNDEAD_OBJECT begin at 100. Update treats a negative value as the end
    /// of the run.
    /// </summary>
    public static int score;
    /// <summary>
    /// True while a shield pickup is active. Both spawners then fill whole rows with green prefabs,
    /// Bomb hits leave hp alone, and Update calls shieldedFunction every frame.
    /// </summary>
    public bool shielded;
    public static bool gamePaused;

    /// <summary>
    /// Working copy of the persisted "Gold" total. The Gold and Gold2 handlers reload it from
    /// PlayerPrefs, add increment and write it back at once, so the stored total does not wait for
    /// the run to finish.
    /// </summary>
    public static int goldScores;

    public GameObject pauseButton;
    public GameObject resumeButton;
    public GameObject exitButton;
    public GameObject menuButton;

    public GameObject redObject;
    public GameObject greenObject;
    public GameObject bombObject;
    public GameObject goldObject;
    public GameObject redObject2;
    public GameObject greenObject2;
    public GameObject goldObject2;
    public GameObject bombObject2;
    public GameObject rosegoldlObject;
    public GameObject undeadObject;
    public GameObject shieldObject;

    public static bool loadAd;

    /// <summary>
    /// Starts true and is set false in Start. Because it is static, it carries over between scene
    /// loads, so after LoadMainMenu it stays true until the next game scene's Start clears it.
    /// </summary>
    public static bool gameOver = true;
    public static GameManager Instance;
    /// <summary>
    /// Set to 15 in Start and raised by 0.03 per frame in Update until it passes 30. The shield
    /// holds it at 70 and then 10, and game over sets it to 0. ResumeSpeed in PlayerPrefs keeps a
    /// copy across a pause.
    /// </summary>
    public static float moveSpeed;
    /// <summary>
    /// Counts the bomb hits that can be survived. A bomb at hp 0 ends the run, and a bomb at hp
    /// above 0 only subtracts one, so with hp 1 the second unshielded bomb ends the run. For that
    /// reason Update shows hp + 1 as lives, and UNDEAD_OBJECT's 3 is shown as 4.
    /// </summary>
    public static float hp;

    /// <summary>
    /// Tutorial mode. Start switches it on when no highscore is saved, and a RoseGold pickup
    /// switches it off. While it is true, Update skips scoring, speed ramping and game-over
    /// handling, and several Collision branches spawn tutorial rows instead of scoring.
    /// </summary>
    public static bool instruction;

    /// <summary>
    /// The gap along x between the ball and a newly placed row. It starts at 60 and drops to 55
    /// once a threshold score is reached in Collision. Nothing in this class raises it again.
    /// </summary>
    private float distanceToBall;
    /// <summary>
    /// Speed saved when a shield starts; shieldedFunction restores it when the shield ends.
    /// </summary>
    private float prevSpeed;
    /// <summary>
    /// Seconds of shield left, counted down by TminShield. A pickup sets it to 6, and
    /// shieldedFunction acts on the values 6, 1 and 0 or below, so it has to move in whole steps.
    /// </summary>
    public float shieldTime;
    /// <summary>
    /// Handle of the running TminShield coroutine, kept so that a new shield or the end of one can
    /// stop it and only one countdown decrements shieldTime.
    /// </summary>
    private Coroutine shieldCountdown;


    public Text hpInfo;
    private AudioSource backgroundMusic;
    /// <summary>
    /// Points added per green, gold or shield pickup, and also added to the stored gold.
    /// SwitchPlayer sets it to 2 for OBJECT_PLATINUM and 1 otherwise.
    /// </summary>
    private int increment;

    /// <summary>
    /// Seconds left on the current tutorial message. Tmin decrements it, and Update and Collision
    /// reset it whenever a message changes.
    /// </summary>
    private float timeLabel;
    public Text instructionText;
    public Text pauseT;
    public Text resumeT;
    public Text mainMenuT;
    public Text QuitT;
    public Text MuteAudioT;
    public Text unmuteAudioT;

    /// <summary>
    /// English and Chinese labels for the pause menu; LanguageCheck copies one set into the Text
    /// fields.
    /// </summary>
    string enPause = "PAUSE";
    string chPause = "暂停";
    string enResume = "RESUME";
    string chResume = "再来游戏";
    string enMainMenuT = "MAIN MENU";
    string chMainMenuT = "主要的菜单";
    string enQuit = "QUIT";
    string chQuit = "结束";
    string enMuteAudio = "MUTE AUDIO";
    string chMuteAudio = "关录音";
    string enUnmuteAudio = "UNMUTE AUDIO";
    string chUnmuteAudio = "开录音";

    /// <summary>
    /// Update finds the current tutorial step by comparing instructionText.text with these strings,
    /// so the displayed text doubles as the tutorial's state. Any new step must set both the text
    /// and timeLabel.
    /// </summary>
    string instructionSwipeMessage = "Use swipes to move the ball";
    string instructionGoldCoins1 = "Collect gold coins to increase your highscore and to increase your gold ballance.";
    string instructionGoldCoins2 = "You can further use your coins ballance to unlock new characters";
    string rosegoldInstruction = "Try to grab these spheres.They would spawn gold in the next row";

    public static bool GameOver
    {
        get
        {
            return gameOver;
        }
    }

    /// <summary>
    /// Clears the saved pause speed before Start can read it, and caps the frame rate at 60. The
    /// cap keeps the per-frame speed steps in Update near a fixed rate: 0.03 per frame is about 1.8
    /// per second.
    /// </summary>
    void Awake()
    {
        
        PlayerPrefs.SetFloat("ResumeSpeed", 0);
        Application.targetFrameRate = 60;
    }
    /// <summary>
    /// Records the chosen character under "SelectedObject", spawns its prefab into player, and sets
    /// increment, hp and, for two characters, a starting score of 100. An int outside 0 to 4
    /// matches no case and leaves player unset.
    /// </summary>
    private void SwitchPlayer(ObjectEnum objectEnum)
    {
        switch (objectEnum)
        {
            case ObjectEnum.OBJECT1:
                PlayerPrefs.SetInt("SelectedObject", 0);
                player = Instantiate(playerObject1);
                increment = 1;
                hp = 1;
                break;

            case ObjectEnum.OBJECT2:
                PlayerPrefs.SetInt("SelectedObject", 1);
                player = Instantiate(playerObject2);
                increment = 1;
                hp = 1;
                break;

            case ObjectEnum.OBJECT_PLATINUM:
                PlayerPrefs.SetInt("SelectedObject", 2);
                player = Instantiate(playerObjectPlatinum);
                increment = 2;
                hp = 1;
                break;

            case ObjectEnum.OBJECT_SPACE:
                PlayerPrefs.SetInt("SelectedObject", 3);
                player = Instantiate(spaceObject);
                increment = 1;
                score = 100;
                hp = 1;
                break;

            case ObjectEnum.UNDEAD_OBJECT:
                PlayerPrefs.SetInt("SelectedObject", 4);
                player = Instantiate(undeadObject);
                increment = 1;
                score = 100;
                hp = 3;
                break;
        }
    }

    /// <summary>
    /// Resets the run in a set order: UI and tutorial timers first, then speed, flags and score,
    /// then music, then the player. The player's Rigidbody has to exist before any spawner call,
    /// and Instance is only set near the end of this method.
    /// </summary>
    void Start()
    {
        shieldTime = 10;
        shielded = false;
        timeLabel = 7;
        instructionText.gameObject.SetActive(false);
        pauseButton.SetActive(true);
        exitButton.SetActive(false);
        resumeButton.SetActive(false);
        menuButton.SetActive(false);
        LanguageCheck();

        // timeLabel starts at 7, so the first tutorial message is counted from Start and shows for
        // up to 7 seconds.
        StartCoroutine("Countdown");
        // gamePaused is static, so it can still be true from an earlier paused run. The saved
        // pause speed is cleared here only when the flag is false, and the flag itself is reset
        // below.
        if (gamePaused == false)
        {
            PlayerPrefs.SetFloat("ResumeSpeed", 0);
        }
        moveSpeed = 15;
        distanceToBall = 60;
        gamePaused = false;
        gameOver = false;
        score = 0;
        backgroundMusic = GetComponent<AudioSource>();
        // The integer overload of Random.Range excludes its upper bound, so a value from 0 to 4 is
        // drawn and each of the five tracks has an equal chance.
        switch (Random.Range(0, 5))
        {
            case 0:
                backgroundMusic.clip = track1;
                break;
            case 1:
                backgroundMusic.clip = track2;
                break;
            case 2:
                backgroundMusic.clip = track3;
                break;
            case 3:
                backgroundMusic.clip = track4;
                break;
            case 4:
                backgroundMusic.clip = track5;
                break;
        }
        backgroundMusic.Play();

        // Must run after score = 0 above, or the starting score of 100 for two characters would be
        // wiped, and before rig is read on the next line.
        SwitchPlayer((ObjectEnum)PlayerPrefs.GetInt("SelectedObject"));

        rig = player.GetComponent<Rigidbody>();
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first launch the music starts
        // muted and the unmute button is shown.
        MuteChecker();
        Instance = this;
        // A saved highscore of 0, including no saved highscore at all, starts the tutorial. Tmin
        // is started only on this path.
        if (PlayerPrefs.GetInt("Highscore") == 0)
        {
            instruction = true;
            instructionText.text = instructionSwipeMessage;
            StartCoroutine("Tmin");
        }

    }
    /// <summary>
    /// Each frame runs two separate parts: the tutorial message sequence and, outside the tutorial,
    /// the lives display, game-over handling and the speed and score updates.
    /// </summary>
    void Update()
    {
        // Messages appear only after Tminus.countdownFinished is set. Each one hides once
        // timeLabel passes 0, and the next is loaded at exactly 0.
        if (instruction == true && Tminus.countdownFinished == true)
        {
            if (timeLabel > 0)
            {
                instructionText.gameObject.SetActive(true);
            }
            else
            {
                instructionText.gameObject.SetActive(false);
                // Only the swipe, first gold and rose-gold messages have a successor. After the
                // second gold message or the closing message, the text stays hidden until a
                // Collision branch sets new text and a positive timeLabel. Example: when timeLabel
                // reaches 0 on the swipe text, the first gold message is loaded with timeLabel 3.
                // It then shows through 3, 2 and 1 and is replaced at the next 0.
                if (instructionText.text == instructionSwipeMessage)
                {
                    if (timeLabel == 0)
                    {
                        instructionText.text = instructionGoldCoins1;
                        timeLabel = 3;
                    }
                }
                else if (instructionText.text == instructionGoldCoins1)
                {
                    if (timeLabel == 0)
                    {
                        instructionText.text = instructionGoldCoins2;
                        timeLabel = 3;
                    }
                }
                else if (instructionText.text == rosegoldInstruction)
                {
                    if (timeLabel == 0)
                    {
                        instructionText.text = "All right, let the game begin";
                        timeLabel = 3;
                    }
                }
            }
        }
        if (instruction == false)
        {
            // hp counts hits that can be survived, so one more than hp is shown as lives during
            // play; on game over the raw hp is shown instead.
            hpInfo.text = (hp + 1).ToString();
            if (gameOver == true)
            {
                hpInfo.text = (hp).ToString();
                moveSpeed = 0;
                // This branch runs every frame while gameOver is true, and each pass schedules
                // another call, so the first one loads GameOverScene two seconds after the run
                // ended. The saved highscore is only replaced by a higher score.
                Invoke("GameOverScene", 2f);
                if (PlayerPrefs.GetInt("Highscore") < score)
                {
                    PlayerPrefs.SetInt("Highscore", score);
                }
            }
            else if (gameOver == false)
            {
                if (shielded == true)
                {
                    shieldedFunction();
                }
                // Going from the starting 15 to past 30 takes about 500 frames (15 / 0.03),
                // roughly 8 seconds at 60 frames per second. The last step can take the speed just
                // above 30.
                if (moveSpeed <= 30)
                    moveSpeed += 0.03f;

                // Within this class, the Red2 branch is where score can drop below 0. A negative
                // score ends the run here and goes straight to MenuScene, not through the delayed
                // GameOverScene load.
                if (score >= 0)
                {
                    scoreText.text = score.ToString();
                }
                else
                {
                    scoreText.text = "Game Over";
                    gameOver = true;
                    SceneManager.LoadScene("MenuScene");
                }
            }
        }
    }


    /// <summary>
    /// Persists the choice as BackAudioState 0 so that MuteChecker applies it at the next Start;
    /// UnuteAudio stores 1. Neither method changes the buttons, which MuteChecker sets only at
    /// Start.
    /// </summary>
    public void MuteAudio()
    {
        backgroundMusic.mute = true;
        PlayerPrefs.SetInt("BackAudioState", 0);
    }
    public void UnuteAudio()
    {
        backgroundMusic.mute = false;
        PlayerPrefs.SetInt("BackAudioState", 1);
    }
    /// <summary>
    /// Shows the button for the opposite action: with sound on, the mute button is visible. A
    /// stored value other than 0 or 1 changes nothing.
    /// </summary>
    private void MuteChecker()
    {
        if (PlayerPrefs.GetInt("BackAudioState") == 1)
        {
            backgroundMusic.mute = false;
            muteAudioButton.SetActive(true);
            unmuteAudioButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("BackAudioState") == 0)
        {
            backgroundMusic.mute = true;
            muteAudioButton.SetActive(false);
            unmuteAudioButton.SetActive(true);
        }
    }

    /// <summary>
    /// Unity calls this with true when the application is paused and false when it resumes. The
    /// argument is not read, so the pause menu appears and the current moveSpeed is saved to
    /// ResumeSpeed on either call. moveSpeed itself is not changed here.
    /// </summary>
    public void OnApplicationPause(bool pause)
    {
        pauseButton.SetActive(false);
        exitButton.SetActive(true);
        resumeButton.SetActive(true);
        menuButton.SetActive(true);
        PlayerPrefs.SetFloat("ResumeSpeed", moveSpeed);
        backgroundMusic.Pause();
        gamePaused = true;
    }

    /// <summary>
    /// Waits two seconds and then loads GameOverScene, the same end result as the Invoke in Update.
    /// </summary>
    IEnumerator TimerLoad()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("GameOverScene");
    }

    /// <summary>
    /// Setting the static flag first means GameOver reads true after the menu loads, until a new
    /// game's Start clears it.
    /// </summary>
    public void LoadMainMenu()
    {
        gameOver = true;
        SceneManager.LoadScene("MenuScene");
    }
    public void OnApplicationQuit()
    {
        Application.Quit();
    }
    /// <summary>
    /// The resume buttons are hidden again and the speed saved when Pause was pressed is restored.
    /// </summary>
    public void ResumeGame()
    {
        gamePaused = false;
        backgroundMusic.Play();
        pauseButton.SetActive(true);
        exitButton.SetActive(false);
        resumeButton.SetActive(false);
        menuButton.SetActive(false);
        // ResumeSpeed is 0 after Awake, or after Start in an unpaused run, so resuming without a
        // recorded pause sets the speed to 0. Update then raises it again by 0.03 per frame.
        moveSpeed = PlayerPrefs.GetFloat("ResumeSpeed");
    }

    /// <summary>
    /// Target of the Invoke in Update.
    /// </summary>
    public void GameOverScene()
    {
        SceneManager.LoadScene("GameOverScene");
    }

    /// <summary>
    /// Each tag check is a separate if, tested in order. Thresholds are compared with score before
    /// the pickup changes it. At 15 or more, an extra Spawner2 row is placed 12 further out. At 75
    /// or more (130 for Gold), distanceToBall drops to 55 and another Spawner2 row goes 20 further
    /// out.
    /// </summary>
    public void Collision(Collider c)
    {
        if (c.gameObject.tag == "RoseGold")
        {
            // Adds a normal row and three all-gold rows 3, 5 and 7 beyond distanceToBall, for
            // example at 63, 65 and 67 with the starting 60, and ends the tutorial. The touched
            // row is not destroyed and score is unchanged.
            Spawner(distanceToBall);
            RoseGoldSpawner(3);
            RoseGoldSpawner(5);
            RoseGoldSpawner(7);
            if (instruction == true)
            {
                instruction = false;
                instructionText.gameObject.SetActive(false);
            }
        }
        if (c.gameObject.tag == "Red")
        {
            if (score >= 15)
            {
                Spawner2(12);
            }
            if (score >= 75)
            {
                distanceToBall = 55;
                Spawner2(20);
            }
            // Red lowers score but not below 0; the Red2 branch below has no such floor.
            if (score > 0)
            {
                score--;
            }
            Spawner(distanceToBall);
            DestroyObject(c.gameObject.transform.parent.gameObject);

        }

        if (c.gameObject.tag == "shield")
        {
            if (instruction == false)
            {
                // prevSpeed is captured only when a shield starts. A second shield during an
                // active one would otherwise save the boosted 70 and restore that when the shield
                // ends.
                if (shielded == false)
                {
                    prevSpeed = moveSpeed;
                    shielded = true;
                }
                // Every shield pickup sets 6, which shieldedFunction treats as the cue to start a
                // fresh countdown, so another pickup restarts the full shield time.
                shieldTime = 6;
                if (score >= 15)
                {
                    Spawner2(12);
                }

                if (score >= 75)
                {
                    distanceToBall = 55;
                    Spawner2(20);
                }
                score += increment;

                Spawner(distanceToBall);
            }
            else
            {
                // In the tutorial, a shield or Green pickup neither scores nor shields. Instead it
                // places a row of the rose-gold prefab 20 beyond distanceToBall and shows its
                // message for 5 seconds.
                BlockSpawner(20 ,rosegoldlObject);
                timeLabel = 5;
                instructionText.text = rosegoldInstruction;
            }               
                DestroyObject(c.gameObject.transform.parent.gameObject);

        }

        if (c.gameObject.tag == "Green")
        {

            if (instruction == false)
            {
                if (score >= 15)
                {
                    Spawner2(12);
                }
                if (score >= 75)
                {
                    distanceToBall = 55;
                    Spawner2(20);
                }
                score += increment;
                Spawner(distanceToBall);
            }
            else
            {
                BlockSpawner(20,rosegoldlObject);
                timeLabel = 5;
                instructionText.text = rosegoldInstruction;
            }
            DestroyObject(c.gameObject.transform.parent.gameObject);

        }
        if (c.gameObject.tag == "Spawner")
        {
            Spawner(distanceToBall);
        }

        // Removes the row that the touched collider belongs to, with no score or spawn effect.
        if (c.gameObject.tag == "Destroyer")
        {
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Bomb")
        {
            // At hp 0, a bomb ends the run only without a shield: it clears isKinematic so physics
            // moves the ball, and sets gameOver. With a shield at hp 0, the bomb has no effect at
            // all. In both hp 0 cases the row stays in place.
            if (hp == 0)
            {
                if (shielded == false)
                {
                    rig.isKinematic = false;
                    gameOver = true;
                }
            }
            else if (hp > 0)
            {
                // With hp above 0, the row is replaced and removed, but hp drops only without a
                // shield. Example: unshielded at hp 1, the first bomb leaves hp 0 and the next
                // unshielded bomb ends the run.
                if (shielded == false)
                {
                    hp--;
                }
                if (score >= 15)
                {
                    Spawner2(12);

                }
                if (score >= 75)
                {
                    distanceToBall = 55;
                    Spawner2(20);
                }
                Spawner(distanceToBall);
                DestroyObject(c.gameObject.transform.parent.gameObject);
            }
        }
        if (c.gameObject.tag == "Gold")
        {
            if (score >= 15)
            {
                Spawner2(12);
            }

            // Gold uses 130 for the second threshold where the other tags use 75.
            if (score >= 130)
            {
                distanceToBall = 55;
                Spawner2(20);
            }

            score += increment;
            // Each gold pickup reads, increases and writes back the stored total at once, adding
            // increment, which is 2 per coin for OBJECT_PLATINUM.
            goldScores = PlayerPrefs.GetInt("Gold");
            goldScores += increment;
            PlayerPrefs.SetInt("Gold", goldScores);
            Destroy(c.gameObject.transform.parent.gameObject);
            Spawner(distanceToBall);

        }

        //******************BLOCK 2*******************


        if (c.gameObject.tag == "Gold2")
        {
            // Outside the tutorial, Gold2 scores like Gold but places no new row. In the tutorial,
            // it places a row of bombObject2 5 beyond distanceToBall instead of scoring. The row
            // is removed in both cases.
            if (instruction == false)
            {
                score += increment;
                goldScores = PlayerPrefs.GetInt("Gold");
                goldScores += increment;
                PlayerPrefs.SetInt("Gold", goldScores);
            }
            if (instruction == true)
            {
                BlockSpawner(5, bombObject2);
                timeLabel = 5;
                instructionText.text = "Avoid collecting bombs, they would decrement your hp";
            }
            Destroy(c.gameObject.transform.parent.gameObject);
        }

        if (c.gameObject.tag == "Red2")
        {
            if (instruction == false)
            {
                // There is no floor here: at score 0 this makes -1, which Update turns into an
                // immediate end of the run.
                score--;
                Destroy(c.gameObject.transform.parent.gameObject);
            }
            else
            {
                // In the tutorial, the touched row stays and a row of greenObject, the prefab
                // Spawner uses, is placed 5 beyond distanceToBall.
                BlockSpawner(5, greenObject);
                timeLabel = 5;
                instructionText.text = "By collecting these coins you are increasing your score";
            }
        }

        if (c.gameObject.tag == "Bomb2")
        {
            if (instruction == false)
            {
                // Same hp rule as Bomb, but hp is lowered whether or not a shield is active, and
                // no replacement row is placed. In the tutorial, a row of redObject2 is placed
                // instead.
                if (hp == 0)
                {
                    rig.isKinematic = false;
                    gameOver = true;
                }
                else if (hp > 0)
                {
                    hp--;
                    DestroyObject(c.gameObject.transform.parent.gameObject);
                }
            }
            else
            {
                BlockSpawner(5, redObject2);
                timeLabel = 5;
                instructionText.text = "Try to aviod collecting these cubes, they are decrementing your score";
            }
        }
        if (c.gameObject.tag == "Green2")
        {
            // Scores the same way in and out of the tutorial.
            score += increment;
            Destroy(c.gameObject.transform.parent.gameObject);


        }
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(3);
    }
    /// <summary>
    /// Builds one row at distance from the ball along negative x, as three columns of three cells.
    /// Each cell gets its own random draw, which fixed thresholds map to a code (1 red, 2 green, 3
    /// bomb, 4 gold, 5 rose gold, 6 shield), and a switch turns the code into a prefab. All nine
    /// stones are assigned on both paths, which the positioning at the end relies on.
    /// </summary>
    public void Spawner(float distance)
    {

        GameObject block = new GameObject();
        GameObject stone1 = null;
        GameObject stone2 = null;
        GameObject stone3 = null;
        GameObject stone4 = null;
        GameObject stone5 = null;
        GameObject stone6 = null;
        GameObject stone7 = null;
        GameObject stone8 = null;
        GameObject stone9 = null;
        if (shielded == true)
        {
            stone1 = Instantiate(greenObject);
            stone2 = Instantiate(greenObject);
            stone3 = Instantiate(greenObject);
            stone7 = Instantiate(greenObject);
            stone8 = Instantiate(greenObject);
            stone9 = Instantiate(greenObject);
            stone4 = Instantiate(greenObject);
            stone5 = Instantiate(greenObject);
            stone6 = Instantiate(greenObject);
        }

        else if (shielded == false)
        {
            // Float Random.Range includes both ends. With an upper bound of 3.5075, the slice
            // above 3.5 is 0.0075 wide, about 0.2% of draws. rnd5 alone has the slightly larger
            // bound of 3.51075.
            float rnd = Random.RandomRange(0.0f, 3.5075f);
            float rnd2 = Random.RandomRange(0.0f, 3.5075f);
            float rnd3 = Random.RandomRange(0.0f, 3.5075f);
            float rnd4 = Random.RandomRange(0.0f, 3.5075f);
            float rnd5 = Random.RandomRange(0.0f, 3.51075f);
            float rnd6 = Random.RandomRange(0.0f, 3.5075f);
            float rnd7 = Random.RandomRange(0.0f, 3.5075f);
            float rnd8 = Random.RandomRange(0.0f, 3.5075f);
            float rnd9 = Random.RandomRange(0.0f, 3.5075f);


            int one = 1;
            int two = 2;
            int three = 3;
            int s4 = 4;
            int s5 = 5;
            int s6 = 6;

            int l1 = 0;
            int l2 = 0;
            int l3 = 0;

            // c1, c2 and c3 fill the z = -4 column from top to bottom (stone9, stone8, stone7).
            // For c1, from rnd7: up to 1 is red, up to 2 green, up to 3.5 bomb, and above that
            // gold, so bombs take 1.5 of the 3.5075 range, about 43%.
            int c1 = 0;
            int c2 = 0;
            int c3 = 0;

            //rnd for block1============
            if (rnd7 <= 1.0f)
            {
                c1 = one;
            }
            else if (rnd7 > 1.0f && rnd7 <= 1.5)
            {
                c1 = two;
            }
            else if (rnd7 > 1.5 && rnd7 <= 2.0f)
            {
                c1 = two;
            }
            else if (rnd7 > 2.0f && rnd7 <= 3.0f)
            {
                c1 = three;
            }
            else if (rnd7 > 3.0f && rnd7 <= 3.5f)
            {
                c1 = three;
            }
            else
            {
                c1 = s4;
            }

            //rnd for block2============
            if (rnd8 <= 1.0f)
            {
                // For c2: red up to 1 and again from 2 to 2.8, green from 1 to 2, rose gold from
                // 2.8 to 3, bomb to 3.5 and gold above. This middle cell is the only place Spawner
                // can put a rose-gold object.
                c2 = one;
            }
            else if (rnd8 > 1.0f && rnd8 <= 2.0f)
            {
                c2 = two;
            }
            else if (rnd8 > 2.0f && rnd8 <= 2.8)
            {
                c2 = one;
            }
            else if (rnd8 > 2.8 && rnd8 <= 3.0f)
            {
                c2 = s5;
            }
            else if (rnd8 > 3f && rnd8 <= 3.5)
            {
                c2 = three;
            }
            else
            {
                c2 = s4;
            }

            //rnd for block3============
            if (rnd9 <= 1.0f)
            {
                // For c3: red covers everything up to 2, green up to 3, shield up to 3.2, bomb
                // only from 3.2 to 3.25, and gold above 3.25. The bottom cell therefore gets gold
                // far more often than the others: 0.2575 of 3.5075, about 7%.
                c3 = one;
            }
            else if (rnd9 > 1.0f && rnd9 <= 2.0f)
            {
                c3 = one;
            }
            else if (rnd9 > 2.0f && rnd9 <= 3.0f)
            {
                c3 = two;
            }
            else if (rnd9 > 3f && rnd9 <= 3.2f)
            {
                c3 = s6;
            }
            else if (rnd9 > 3.2f && rnd9 <= 3.25f)
            {
                c3 = three;
            }
            else
            {
                c3 = s4;
            }
            //prevents from empty row
            if (c1 == one && c2 == one && c3 == one)
            {
                // Three reds become red, red, green counting from the bottom, so no column ends up
                // all red.
                c1 = two;
            }

            // When a column holds both a bomb and a red, the middle cell is forced to green, even
            // if it held the bomb, rose gold or gold. Example: c1 = 3, c2 = 5, c3 = 1 becomes
            // bomb, green, red from the top, and the rose gold is lost.
            if (c1 == three || c2 == three || c3 == three)
            {
                if (c1 == one || c2 == one || c3 == one)
                {
                    c2 = two;
                }
            }

            //block1_____________

            switch (c1)
            {
                case 1:
                    stone9 = Instantiate(redObject);
                    break;
                case 2:
                    stone9 = Instantiate(greenObject);
                    break;
                case 3:
                    stone9 = Instantiate(bombObject);
                    break;
                case 4:
                    stone9 = Instantiate(goldObject);
                    break;
            }

            //block2_____________


            switch (c2)
            {
                case 1:
                    stone8 = Instantiate(redObject);
                    break;
                case 2:
                    stone8 = Instantiate(greenObject);
                    break;
                case 3:
                    stone8 = Instantiate(bombObject);

                    break;
                case 4:
                    stone8 = Instantiate(goldObject);
                    break;
                case 5:
                    stone8 = Instantiate(rosegoldlObject);
                    break;
            }


            //block3_____________
            switch (c3)
            {
                case 1:
                    stone7 = Instantiate(redObject);
                    break;
                case 2:
                    stone7 = Instantiate(greenObject);
                    break;
                case 3:
                    stone7 = Instantiate(bombObject);
                    break;
                case 4:
                    stone7 = Instantiate(goldObject);
                    break;
                case 6:
                    stone7 = Instantiate(shieldObject);
                    break;
            }



            // l1, l2 and l3 fill the z = 0 column (stone3 top, stone2 middle, stone1 bottom). This
            // column gets no gold or rose gold, and only its middle cell can hold a shield, from
            // the slice between 2.9 and 3.
            if (rnd <= 1.0f)
            {
                l1 = one;
            }
            else if (rnd > 1.0f && rnd <= 2.0f)
            {
                l1 = two;
            }
            else if (rnd > 2.0f && rnd <= 3.0f)
            {
                l1 = one;
            }
            else
            {
                l1 = three;
            }

            if (rnd2 <= 1.0f)
            {
                l2 = one;
            }
            else if (rnd2 > 1.0f && rnd2 <= 2.0f)
            {
                l2 = two;
            }
            else if (rnd2 > 2.0f && rnd2 <= 2.9)
            {
                l2 = two;
            }
            else if (rnd2 > 2.9 && rnd2 <= 3.0f)
            {
                l2 = s6;
            }
            else
            {
                l2 = three;
            }


            if (rnd3 <= 1.0f)
            {
                l3 = one;
            }
            else if (rnd3 > 1.0f && rnd3 <= 2.0f)
            {
                l3 = one;
            }
            else if (rnd3 > 2.0f && rnd3 <= 3.0f)
            {
                l3 = two;
            }
            else
            {
                l3 = three;
            }



            // The same two adjustments as for the c column are applied before the switches.
            if (l1 == one && l2 == one && l3 == one)
            {
                l1 = two;
            }

            if (l1 == three || l2 == three || l3 == three)
            {
                if (l1 == one || l2 == one || l3 == one)
                {
                    l2 = two;
                }
            }

            //block1_____________

            switch (l1)
            {
                case 1:
                    stone3 = Instantiate(redObject);
                    break;
                case 2:
                    stone3 = Instantiate(greenObject);
                    break;
                case 3:
                    stone3 = Instantiate(bombObject);
                    break;
            }



            //block2_____________
            switch (l2)
            {
                case 1:
                    stone2 = Instantiate(redObject);
                    break;
                case 2:
                    stone2 = Instantiate(greenObject);
                    break;
                case 3:
                    stone2 = Instantiate(bombObject);
                    break;
                case 6:
                    stone2 = Instantiate(shieldObject);
                    break;
            }











            //block3_____________
            switch (l3)
            {
                case 1:
                    stone1 = Instantiate(redObject);
                    break;
                case 2:
                    stone1 = Instantiate(greenObject);
                    break;
                case 3:
                    stone1 = Instantiate(bombObject);
                    break;
            }



            // l1 to l3 are reused for the z = 4 column (stone4, stone5, stone6). Every cell here
            // can be a shield, each from a slice between 2.9 and 3. rnd5's wider range makes its
            // bomb slice run from 3 to 3.51075.
            if (rnd4 <= 1.0f)
            {
                l1 = one;
            }
            else if (rnd4 > 1.0f && rnd4 <= 2.0f)
            {
                l1 = two;
            }
            else if (rnd4 > 2.0f && rnd4 <= 2.9)
            {
                l1 = one;
            }
            else if (rnd4 > 2.9 && rnd4 <= 3.0f)
            {
                l1 = s6;
            }
            else
            {
                l1 = three;
            }

            if (rnd5 <= 1.0f)
            {
                l2 = one;
            }
            else if (rnd5 > 1.0f && rnd5 <= 2.0f)
            {
                l2 = two;
            }
            else if (rnd5 > 2.0f && rnd5 <= 2.9)
            {
                l2 = two;
            }
            else if (rnd5 > 2.9 && rnd5 <= 3.0f)
            {
                l2 = s6;

            }
            else
            {
                l2 = three;
            }

            if (rnd6 <= 1.0f)
            {
                l3 = one;
            }
            else if (rnd6 > 1.0f && rnd6 <= 2.0f)
            {
                l3 = one;
            }
            else if (rnd6 > 2.0f && rnd6 <= 2.9)
            {
                l3 = two;
            }
            else if (rnd6 > 2.9 && rnd6 <= 3.0f)
            {
                l3 = s6;
            }
            else
            {
                l3 = three;
            }

            if (l1 == one && l2 == one && l3 == one)
            {
                l1 = two;
            }

            if (l1 == three || l2 == three || l3 == three)
            {
                if (l1 == one || l2 == one || l3 == one)
                {
                    l2 = two;
                }
            }

            //block1_____________

            switch (l1)
            {
                case 1:
                    stone4 = Instantiate(redObject);
                    break;
                case 2:
                    stone4 = Instantiate(greenObject);
                    break;
                case 3:
                    stone4 = Instantiate(bombObject);
                    break;
                case 6:
                    stone4 = Instantiate(shieldObject);
                    break;
            }



            //block2_____________
            switch (l2)
            {
                case 1:
                    stone5 = Instantiate(redObject);
                    break;
                case 2:
                    stone5 = Instantiate(greenObject);
                    break;
                case 3:
                    stone5 = Instantiate(bombObject);
                    break;
                case 6:
                    stone5 = Instantiate(shieldObject);
                    break;
            }











            //block3_____________
            switch (l3)
            {
                case 1:
                    stone6 = Instantiate(redObject);
                    break;
                case 2:
                    stone6 = Instantiate(greenObject);
                    break;
                case 3:
                    stone6 = Instantiate(bombObject);
                    break;
                case 6:
                    stone6 = Instantiate(shieldObject);
                    break;
            }

        }

        // Cells sit 4 units apart: y is 4, 0 and -4 from top to bottom, z is -4, 0 and 4 for the
        // three columns, and all share the same x.
        stone3.transform.position = new Vector3(rig.transform.position.x - distance, 4, 0);
        stone2.transform.position = new Vector3(rig.transform.position.x - distance, 0, 0);
        stone1.transform.position = new Vector3(rig.transform.position.x - distance, -4, 0);
        stone9.transform.position = new Vector3(rig.transform.position.x - distance, 4, -4);
        stone8.transform.position = new Vector3(rig.transform.position.x - distance, 0, -4);
        stone7.transform.position = new Vector3(rig.transform.position.x - distance, -4, -4);
        stone4.transform.position = new Vector3(rig.transform.position.x - distance, 4, 4);
        stone5.transform.position = new Vector3(rig.transform.position.x - distance, 0, 4);
        stone6.transform.position = new Vector3(rig.transform.position.x - distance, -4, 4);
        // All nine cells are parented to one empty object so the whole row can be removed through
        // a child's parent. The Collision handlers destroy
        // c.gameObject.transform.parent.gameObject.
        stone3.transform.SetParent(block.transform);
        stone2.transform.SetParent(block.transform);
        stone1.transform.SetParent(block.transform);
        stone4.transform.SetParent(block.transform);
        stone5.transform.SetParent(block.transform);
        stone6.transform.SetParent(block.transform);
        stone9.transform.SetParent(block.transform);
        stone8.transform.SetParent(block.transform);
        stone7.transform.SetParent(block.transform);
    }
    /// <summary>
    /// This places an extra row further out than Spawner. For example, with distanceToBall 60 and
    /// plusDist 12, the row sits 72 units from the ball. It uses the "2" prefabs, whose tags (Red2,
    /// Green2, Gold2, Bomb2) follow the separate rules in Collision.
    /// </summary>
    public void Spawner2(float plusDist)
    {
        GameObject block = new GameObject();
        GameObject stone1 = null;
        GameObject stone2 = null;
        GameObject stone3 = null;
        GameObject stone4 = null;
        GameObject stone5 = null;
        GameObject stone6 = null;
        GameObject stone7 = null;
        GameObject stone8 = null;
        GameObject stone9 = null;
        // While shielded, the row is all greenObject2.
        if (shielded == true)
        {
            stone1 = Instantiate(greenObject2);
            stone2 = Instantiate(greenObject2);
            stone3 = Instantiate(greenObject2);
            stone7 = Instantiate(greenObject2);
            stone8 = Instantiate(greenObject2);
            stone9 = Instantiate(greenObject2);
            stone4 = Instantiate(greenObject2);
            stone5 = Instantiate(greenObject2);
            stone6 = Instantiate(greenObject2);
        }

        else if (shielded == false)
        {
            float rnd = Random.RandomRange(0.0f, 3.5075f);
            float rnd2 = Random.RandomRange(0.0f, 3.5075f);
            float rnd3 = Random.RandomRange(0.0f, 3.5075f);
            float rnd4 = Random.RandomRange(0.0f, 3.5075f);
            float rnd5 = Random.RandomRange(0.0f, 3.51075f);
            float rnd6 = Random.RandomRange(0.0f, 3.5075f);
            float rnd7 = Random.RandomRange(0.0f, 3.5075f);
            float rnd8 = Random.RandomRange(0.0f, 3.5075f);
            float rnd9 = Random.RandomRange(0.0f, 3.5075f);


            int one = 1;
            int two = 2;
            int three = 3;
            int s4 = 4;

            int l1 = 0;
            int l2 = 0;
            int l3 = 0;

            int c1 = 0;
            int c2 = 0;
            int c3 = 0;


    
            //rnd for block1============
            if (rnd7 <= 1.0f)
            {
                // Here c3 feeds the top cell (stone9) and c1 the bottom (stone7), the reverse of
                // Spawner, and this method produces no rose gold or shield. Top cell: red up to 1
                // and from 2 to 3, green from 1 to 2, bomb to 3.5, gold above.
                c3 = one;
            }
            else if (rnd7 > 1.0f && rnd7 <= 2.0f)
            {
                c3 = two;
            }
            else if (rnd7 > 2.0f && rnd7 <= 3.0f)
            {
                c3 = one;
            }
            else if (rnd7 > 3.0f && rnd7 <= 3.5f)
            {
                c3 = three;
            }
            else
            {
                c3 = s4;
            }

            //rnd for block2============
            if (rnd8 <= 1.0f)
            {
                c2 = one;
            }
            else if (rnd8 > 1.0f && rnd8 <= 2.0f)
            {
                c2 = two;
            }
            else if (rnd8 > 2.0f && rnd8 <= 3.0f)
            {
                c2 = two;
            }
            else if (rnd8 > 3f && rnd8 <= 3.5)
            {
                c2 = three;
            }
            else
            {
                c2 = s4;
            }

            //rnd for block3============
            if (rnd9 <= 1.0f)
            {
                c1 = one;
            }
            else if (rnd9 > 1.0f && rnd9 <= 2.0f)
            {
                c1 = one;
            }
            else if (rnd9 > 2.0f && rnd9 <= 3.0f)
            {
                c1 = two;
            }
            else if (rnd9 > 3f && rnd9 <= 3.5)
            {
                c1 = three;
            }
            else
            {
                c1 = s4;
            }
            //prevents from empty row
            if (c1 == one && c2 == one && c3 == one)
            {
                // The all-red adjustment turns the top cell green here, since c3 is the top.
                c3 = two;
            }

            if (c1 == three || c2 == three || c3 == three)
            {
                if (c1 == one || c2 == one || c3 == one)
                {
                    c2 = two;
                }
            }

            //block1_____________

            switch (c1)
            {
                case 1:
                    stone7 = Instantiate(redObject2);
                    break;
                case 2:
                    stone7 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone7 = Instantiate(bombObject2);
                    break;
                case 4:
                    stone7 = Instantiate(goldObject2);
                    break;
            }

            //block2_____________


            switch (c2)
            {
                case 1:
                    stone8 = Instantiate(redObject2);
                    break;
                case 2:
                    stone8 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone8 = Instantiate(bombObject2);
                    break;
                case 4:
                    stone8 = Instantiate(goldObject2);
                    break;
            }


            //block3_____________
            switch (c3)
            {
                case 1:
                    stone9 = Instantiate(redObject2);
                    break;
                case 2:
                    stone9 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone9 = Instantiate(bombObject2);
                    break;
                case 4:
                    stone9 = Instantiate(goldObject2);
                    break;


            }


            // The z = 0 column's draws go straight to the switches, without the all-red and
            // bomb-with-red adjustments the other two columns get. Its middle cell is red up to
            // 2.5 and green only from 2.5 to 3.
            if (rnd <= 1.0f)
            {
                l1 = one;
            }
            else if (rnd > 1.0f && rnd <= 2.0f)
            {
                l1 = two;
            }
            else if (rnd > 2.0f && rnd <= 3.0f)
            {
                l1 = one;
            }
            else
            {
                l1 = three;
            }

            if (rnd2 <= 1.0f)
            {
                l2 = one;
            }
            else if (rnd2 > 1.0f && rnd2 <= 2.5f)
            {
                l2 = one;
            }
            else if (rnd2 > 2.5f && rnd2 <= 3.0f)
            {
                l2 = two;
            }
            else
            {
                l2 = three;
            }


            if (rnd3 <= 1.0f)
            {
                l3 = one;
            }
            else if (rnd3 > 1.0f && rnd3 <= 2.0f)
            {
                l3 = one;
            }
            else if (rnd3 > 2.0f && rnd3 <= 3.0f)
            {
                l3 = two;
            }
            else
            {
                l3 = three;
            }


            //block1_____________

            switch (l1)
            {
                case 1:
                    stone3 = Instantiate(redObject2);
                    break;
                case 2:
                    stone3 = Instantiate(greenObject2);
                    break;
                case 3:
                    // In the z = 0 and z = 4 columns, code 3 instantiates bombObject, the same
                    // prefab Spawner uses, while the z = -4 column uses bombObject2.
                    stone3 = Instantiate(bombObject);
                    break;
            }



            //block2_____________
            switch (l2)
            {
                case 1:
                    stone2 = Instantiate(redObject2);
                    break;
                case 2:
                    stone2 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone2 = Instantiate(bombObject);

                    break;
            }


            //block3_____________
            switch (l3)
            {
                case 1:
                    stone1 = Instantiate(redObject2);
                    break;
                case 2:
                    stone1 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone1 = Instantiate(bombObject);

                    break;

            }


            // z = 4 column: all three cells use the same slices (red up to 1 and from 2 to 3,
            // green from 1 to 2, bomb above 3), with the usual adjustments before the switches.
            if (rnd4 <= 1.0f)
            {
                l1 = one;
            }
            else if (rnd4 > 1.0f && rnd4 <= 2.0f)
            {
                l1 = two;
            }
            else if (rnd4 > 2.0f && rnd4 <= 3.0f)
            {
                l1 = one;
            }
            else
            {
                l1 = three;
            }

            if (rnd5 <= 1.0f)
            {
                l2 = one;
            }
            else if (rnd5 > 1.0f && rnd5 <= 2.0f)
            {
                l2 = two;
            }
            else if (rnd5 > 2.0f && rnd5 <= 3.0f)
            {
                l2 = one;
            }
            else
            {
                l2 = three;
            }

            if (rnd6 <= 1.0f)
            {
                l3 = one;
            }
            else if (rnd6 > 1.0f && rnd6 <= 2.0f)
            {
                l3 = two;
            }
            else if (rnd6 > 2.0f && rnd6 <= 3.0f)
            {
                l3 = one;
            }
            else
            {
                l3 = three;
            }

            if (l1 == one && l2 == one && l3 == one)
            {
                l1 = two;
            }

            if (l1 == three || l2 == three || l3 == three)
            {
                if (l1 == one || l2 == one || l3 == one)
                {
                    l2 = two;
                }
            }

            //block1_____________

            switch (l1)
            {
                case 1:
                    stone4 = Instantiate(redObject2);
                    break;
                case 2:
                    stone4 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone4 = Instantiate(bombObject);

                    break;

            }



            //block2_____________
            switch (l2)
            {
                case 1:
                    stone5 = Instantiate(redObject2);
                    break;
                case 2:
                    stone5 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone5 = Instantiate(bombObject);

                    break;

            }











            //block3_____________
            switch (l3)
            {
                case 1:
                    stone6 = Instantiate(redObject2);
                    break;
                case 2:
                    stone6 = Instantiate(greenObject2);
                    break;
                case 3:
                    stone6 = Instantiate(bombObject);

                    break;
            }


        }

        // distanceToBall is read at call time, so a Spawner2 call made just after Collision lowers
        // it to 55 already uses the shorter gap: 55 + 20 = 75.
        stone3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 0);
        stone2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 0);
        stone1.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 0);
        stone9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, -4);
        stone8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, -4);
        stone7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, -4);
        stone4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 4);
        stone5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 4);
        stone6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 4);
        stone3.transform.SetParent(block.transform);
        stone2.transform.SetParent(block.transform);
        stone1.transform.SetParent(block.transform);
        stone4.transform.SetParent(block.transform);
        stone5.transform.SetParent(block.transform);
        stone6.transform.SetParent(block.transform);
        stone9.transform.SetParent(block.transform);
        stone8.transform.SetParent(block.transform);
        stone7.transform.SetParent(block.transform);
    }

    /// <summary>
    /// Fills every cell with goldObject2 at distanceToBall plus plusDist. The RoseGold branch calls
    /// it three times to lay three gold rows.
    /// </summary>
    public void RoseGoldSpawner (float plusDist){
        GameObject block = new GameObject();
        GameObject stone1 = Instantiate(goldObject2);
        GameObject stone2 = Instantiate(goldObject2);
        GameObject stone3 = Instantiate(goldObject2);
        GameObject stone7 = Instantiate(goldObject2);
        GameObject stone8 = Instantiate(goldObject2);
        GameObject stone9 = Instantiate(goldObject2);
        GameObject stone4 = Instantiate(goldObject2);
        GameObject stone5 = Instantiate(goldObject2);
        GameObject stone6 = Instantiate(goldObject2);
        stone3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 0);
        stone2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 0);
        stone1.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 0);
        stone9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, -4);
        stone8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, -4);
        stone7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, -4);
        stone4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 4);
        stone5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 4);
        stone6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 4);
        stone3.transform.SetParent(block.transform);
        stone2.transform.SetParent(block.transform);
        stone1.transform.SetParent(block.transform);
        stone4.transform.SetParent(block.transform);
        stone5.transform.SetParent(block.transform);
        stone6.transform.SetParent(block.transform);
        stone9.transform.SetParent(block.transform);
        stone8.transform.SetParent(block.transform);
        stone7.transform.SetParent(block.transform);
    }
    /// <summary>
    /// Fills all nine cells with the given prefab at distanceToBall plus plusDist under a fresh
    /// parent. The tutorial branches of Collision use it to present one kind of object at a time.
    /// </summary>
    public void BlockSpawner(float plusDist, GameObject obj)
    {
        GameObject block = new GameObject();
        GameObject stone1 = Instantiate(obj);
        GameObject stone2 = Instantiate(obj);
        GameObject stone3 = Instantiate(obj);
        GameObject stone7 = Instantiate(obj);
        GameObject stone8 = Instantiate(obj);
        GameObject stone9 = Instantiate(obj);
        GameObject stone4 = Instantiate(obj);
        GameObject stone5 = Instantiate(obj);
        GameObject stone6 = Instantiate(obj);
        stone3.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 0);
        stone2.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 0);
        stone1.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 0);
        stone9.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, -4);
        stone8.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, -4);
        stone7.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, -4);
        stone4.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 4, 4);
        stone5.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, 0, 4);
        stone6.transform.position = new Vector3(rig.transform.position.x - distanceToBall - plusDist, -4, 4);
        stone3.transform.SetParent(block.transform);
        stone2.transform.SetParent(block.transform);
        stone1.transform.SetParent(block.transform);
        stone4.transform.SetParent(block.transform);
        stone5.transform.SetParent(block.transform);
        stone6.transform.SetParent(block.transform);
        stone9.transform.SetParent(block.transform);
        stone8.transform.SetParent(block.transform);
        stone7.transform.SetParent(block.transform);
    }

    /// <summary>
    /// Waits three seconds and then finishes. Start launches it by name, and nothing in this class
    /// waits on it.
    /// </summary>
    public IEnumerator Countdown()
    {
        yield return new WaitForSeconds(3f);

    }
    /// <summary>
    /// Language 0, which is also what a missing key reads as, selects the English labels and 1 the
    /// Chinese ones. Any other value leaves the Text contents as they are.
    /// </summary>
    public void LanguageCheck()
    {
        switch(PlayerPrefs.GetInt ("Language"))
        {
            case 0:
            pauseT.text = enPause;
            resumeT.text = enResume;
            QuitT.text = enQuit;
            mainMenuT.text = enMainMenuT;
            MuteAudioT.text = enMuteAudio;
            unmuteAudioT.text = enUnmuteAudio;
            break;

            case 1:
            pauseT.text = chPause;
            resumeT.text = chResume;
            QuitT.text = chQuit;
            mainMenuT.text = chMainMenuT;
            MuteAudioT.text = chMuteAudio;
            unmuteAudioT.text = chUnmuteAudio;
            break;

            default:
            break;
        }
    }

    /// <summary>
    /// The step is fixed from the first frame's deltaTime and is not recomputed. Example: from 15
    /// to 30 over 2 seconds at 1/60 s per frame, inc is 15 / 2 / 60 = 0.125, so about 120 frames.
    /// If newSpeed is already below moveSpeed, the loop does not run.
    /// </summary>
    IEnumerator Acceleration(float newSpeed, float time)
    {
        float inc = (newSpeed - moveSpeed) / time * Time.deltaTime;
        while (moveSpeed <= newSpeed)
        {
            moveSpeed += inc;
            yield return moveSpeed;
        }
    }
    /// <summary>
    /// This decrements timeLabel once per second for as long as the scene runs. Because it only
    /// ever subtracts 1 from whole numbers, Update can test timeLabel == 0 exactly, and that test
    /// holds for exactly one second per message.
    /// </summary>
    private IEnumerator Tmin() // ф-я обратного отсчета (секунды)
    {
        while (true)
        {
            timeLabel--;
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// Same pattern as Tmin but for shieldTime: the first decrement happens as soon as it starts,
    /// before the first wait.
    /// </summary>
    private IEnumerator TminShield() // ф-я обратного отсчета (секунды)
    {
        while (true)
        {
            shieldTime--;
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Called from Update on every frame while shielded. Trace after a pickup sets 6: that frame
    /// starts TminShield, which drops shieldTime to 5 at once. Speed is 70 while it reads 5, 4, 3
    /// and 2, and 10 while it reads 1. At 0 the shield ends, about 5 seconds after the pickup.
    /// </summary>
    void shieldedFunction()
    {
        // Set first on every call, so the checks below can override it for the last second or at
        // the end.
        moveSpeed = 70;
        // Ending restores the speed from before the shield and stops the countdown. shieldTime
        // stays at 0 or below until the next pickup sets 6.
        if (shieldTime <= 0)
        {
            shielded = false;
            moveSpeed = prevSpeed;
            prevSpeed = 0;
            if (shieldCountdown != null)
            {
                StopCoroutine(shieldCountdown);
                shieldCountdown = null;
            }
        }
        if (shieldTime == 1)
        {
            moveSpeed = 10;
        }

        // Any previous countdown is stopped before a new one starts, so a pickup during a shield
        // does not leave two coroutines decrementing shieldTime.
        if (shieldTime == 6)
        {
            if (shieldCountdown != null)
            {
                StopCoroutine(shieldCountdown);
            }
            shieldCountdown = StartCoroutine(TminShield());

        }
    }
}
