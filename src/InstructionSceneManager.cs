/*
 * Runs one gameplay round: Start resets shared static state, picks a random background track,
 * spawns the player chosen by the SelectedObject preference and places a first wall of green
 * pickups, while Update ramps the speed and shows score and hp. Collision takes the touched
 * collider, changes score, hp and gold by its tag, destroys the object's wrapper parent and spawns
 * the next object or wall. Setting changeLevel ends the round, saving the highscore and loading
 * the game-over scene, while a negative score returns to the menu. Pause, speed and mute state
 * pass through PlayerPrefs and static GameManager fields, so other scenes see them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InstructionSceneManager : MonoBehaviour {
	
	public enum ObjectEnum
	{
		OBJECT1,OBJECT2,OBJECT_PLATINUM,OBJECT_SPACE,UNDEAD_OBJECT
	}
		
	/// <summary>
	/// Static, so it outlives scene loads; Start clears it, and RoseGold or a negative score sets
	/// it, which makes Update end the round.
	/// </summary>
	public static bool changeLevel = true;
	Rigidbody rig;
	private GameObject player;

	public GameObject playerObject1;
	public GameObject playerObject2;
	public GameObject playerObjectPlatinum;
	public GameObject spaceObject;

	public GameObject muteAudioButton;
	public GameObject unmuteAudioButton;

	public static int index = 0;
	public Text scoreText;
	public static int score;

	public AudioClip track1;
	public AudioClip track2;
	public AudioClip track3;
	public AudioClip track4;

	/// <summary>
	/// Forwards to GameManager.gamePaused so pause state lives in one shared static field.
	/// </summary>
	public static bool gamePaused { get { return GameManager.gamePaused; } set { GameManager.gamePaused = value; } }
	public static int goldScores;

	public GameObject pauseButton;
	public GameObject resumeButton;
	public GameObject exitButton;
	public GameObject menuButton;
	public GameObject redObject;
	public GameObject greenObject;
	public GameObject bombObject;
	public GameObject goldObject;
	public GameObject goldObject2;
	public GameObject rosegoldlObject;
	public GameObject undeadObject;
	public static bool loadAd;
	public static InstructionSceneManager Instance;
	/// <summary>
	/// Forwards to GameManager.moveSpeed, which Start, Update, pause and resume all write.
	/// </summary>
	public static float moveSpeed { get { return GameManager.moveSpeed; } set { GameManager.moveSpeed = value; } }
	/// <summary>
	/// Bomb hits absorbed before the round ends; SwitchPlayer sets 1, or 3 for the undead player.
	/// </summary>
	public static float hp;
	public Text hpInfo;
	private float distanceToBall;
	AudioSource backgroundMusic;
	/// <summary>
	/// Points and gold per Gold pickup: 2 for the platinum player, 1 for the others.
	/// </summary>
	private int increment;
		

	#region Language
	public Text pauseT;
	public Text resumeT;
	public Text mainMenuT;
	public Text QuitT;
	public Text MuteAudioT;
	public Text unmuteAudioT;

	private string enPause = "PAUSE";
	private string chPause = "暂停";
	private string enResume = "RESUME";
	private string chResume = "再来游戏";
	private string enMainMenuT = "MAIN MENU";
	private string chMainMenuT = "主要的菜单";
	private string enQuit = "QUIT";
	private string chQuit = "结束";
	private string enMuteAudio = "MUTE AUDIO";
	private string chMuteAudio = "关录音";
	private string enUnmuteAudio = "UNMUTE AUDIO";
	private string chUnmuteAudio = "开录音";
	#endregion

	public static bool ChangeLevel
	{
		get { return changeLevel; }
	}

	/// <summary>
	/// Zeroes the saved resume speed so a value stored by an earlier pause is not restored in this
	/// round.
	/// </summary>
	void Awake()
	{
		PlayerPrefs.SetFloat ("ResumeSpeed", 0.0f);
		Application.targetFrameRate = 60;
	}

	/// <summary>
	/// Maps the stored selection to a prefab and per-player stats and writes the selection back;
	/// the space and undead players start at score 100 because this runs after Start zeroes score.
	/// </summary>
	void SwitchPlayer(ObjectEnum objectEnum)
	{
		switch (objectEnum) 
		{
		case ObjectEnum.OBJECT1:
			PlayerPrefs.SetInt ("SelectedObject", 0);
			player = Instantiate (playerObject1);
			increment = 1;
			hp = 1.0f;
			break;
			
		case ObjectEnum.OBJECT2:
			PlayerPrefs.SetInt ("SelectedObject", 1);
			player = Instantiate (playerObject2);
			increment = 1;
			hp = 1.0f;
			break;

		case ObjectEnum.OBJECT_PLATINUM:
			PlayerPrefs.SetInt ("SelectedObject", 2);
			player = Instantiate (playerObjectPlatinum);
			increment = 2;
			hp = 1.0f;
			break;
		
		case ObjectEnum.OBJECT_SPACE:
			PlayerPrefs.SetInt ("SelectedObject", 3);
			player = Instantiate (spaceObject);
			increment = 1;
			score = 100;
			hp = 1.0f;
			break;

		case ObjectEnum.UNDEAD_OBJECT:
			PlayerPrefs.SetInt ("SelectedObject", 4);
			player = Instantiate (undeadObject);
			increment = 1;
			score = 100;
			hp = 3.0f;
			break;
		}
	}

	void Start () 
	{
		pauseButton.SetActive (true);
		exitButton.SetActive (false);
		resumeButton.SetActive(false);
		menuButton.SetActive (false);

		LanguageCheck ();

		StartCoroutine ("Countdown");

		// gamePaused still holds the previous round's static value here, before it is cleared
		// below.
		if (!gamePaused) 
		{
			PlayerPrefs.SetFloat ("ResumeSpeed", 0.0f);
		}
			
		// Static fields survive scene loads, so each round resets speed, flags and score here.
		GameManager.moveSpeed = 15.0f;
		distanceToBall = 60.0f;
		gamePaused = false;
		changeLevel = false;
		GameManager.gameOver = false;
		score = 0;

		backgroundMusic = GetComponent<AudioSource> ();

		// The int overload of Random.Range excludes its upper bound, so 0 to 3 picks one of the
		// four tracks.
		switch(Random.Range (0, 4)){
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
		}
		backgroundMusic.Play ();
		// Must run after score = 0 so the 100-point start sticks, and before rig is read, since
		// rig comes from the spawned player.
		SwitchPlayer ((ObjectEnum)PlayerPrefs.GetInt ("SelectedObject"));
		rig = player.GetComponent<Rigidbody> ();
		// Places a 3x3 wall of green pickups 90 units behind the player (60 base plus 30).
		BlockSpawner (30.0f, greenObject);
		MuteChecker ();
		// Instance is set only once the player and rig exist.
		Instance = this;
	}

	void Update()
	{
		// During play hp shows one higher than stored, so hp 1 shows 2; after the round ends the
		// raw value shows.
		hpInfo.text = (hp + 1.0f).ToString ();

		if (changeLevel == true) 
		{
			hpInfo.text = hp.ToString ();
			moveSpeed = 0.0f;
			// Speed is zeroed so the player stops, and the game-over scene loads 2 seconds later.
			Invoke ("GameOverScene", 2f);

			if (PlayerPrefs.GetInt ("Highscore") < score) 
			{
				PlayerPrefs.SetInt ("Highscore", score);
			}
		} 
		else if (changeLevel == false) 
		{
			// Adds 0.03 per frame until past 30: from 15 that takes about 500 frames, roughly 8
			// seconds at the 60 fps target set in Awake.
			if (moveSpeed <= 30.0f) 
			{
				moveSpeed += 0.03f;
			}

			// A negative score, reached by hitting Red at score 0, sends the player to the menu
			// instead of the game-over scene.
			if (score >= 0) 
			{
				scoreText.text = score.ToString ();
			} 
			else 
			{
				scoreText.text = "You are reaady to Play";
				changeLevel = true;
				SceneManager.LoadScene ("MenuScene");
			}
		}
	}

	public void MuteAudio()
	{
		backgroundMusic.mute = true;
		PlayerPrefs.SetInt ("BackAudioState", 0);
	}

	/// <summary>
	/// Both setters persist BackAudioState, which MuteChecker here and the main menu read.
	/// </summary>
	public void UnuteAudio()
	{
		backgroundMusic.mute = false;
		PlayerPrefs.SetInt ("BackAudioState", 1);
	}

	/// <summary>
	/// 1 means sound on, so the mute button is offered; 0 the reverse; other values change nothing.
	/// </summary>
	void MuteChecker()
	{
		if (PlayerPrefs.GetInt ("BackAudioState") == 1) 
		{
			backgroundMusic.mute = false;
			muteAudioButton.SetActive (true);
			unmuteAudioButton.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("BackAudioState") == 0) 
		{
			backgroundMusic.mute = true;
			muteAudioButton.SetActive (false);
			unmuteAudioButton.SetActive (true);
		}
	}

	/// <summary>
	/// Called by Unity on both focus loss and return, so pause or resume alike show the pause menu
	/// and save the current speed.
	/// </summary>
	public void OnApplicationPause(bool pause)
	{
		pauseButton.SetActive (false);
		exitButton.SetActive (true);
		resumeButton.SetActive (true);
		menuButton.SetActive (true);
		PlayerPrefs.SetFloat("ResumeSpeed", moveSpeed);
		gamePaused = true;
	}
		
	IEnumerator TimerLoad()
	{
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene ("GameOverScene");
	}

	public void LoadMainMenu()
	{
		GameManager.gameOver = true;
		SceneManager.LoadScene ("MenuScene");
	}

	public void OnApplicationQuit()
	{
		Application.Quit ();
	}

	public void ResumeGame()
	{
		gamePaused = false;
		backgroundMusic.Play ();
		pauseButton.SetActive (true);
		exitButton.SetActive (false);
		resumeButton.SetActive (false);
		menuButton.SetActive (false);
		// Restores the speed OnApplicationPause saved; Awake and Start zero it, so resuming
		// without a pause gives speed 0.
		moveSpeed = PlayerPrefs.GetFloat ("ResumeSpeed");
	}

	public void GameOverScene()
	{
		SceneManager.LoadScene ("GameOverScene");
	}

	public void Collision(Collider c)
	{
		// The tag checks are separate ifs, so each collider is tested against every tag; RoseGold
		// ends the round.
		if (c.gameObject.tag == "RoseGold") 
		{
			changeLevel = true;
		}
		
		if (c.gameObject.tag == "Red") 
		{
			// Red costs a point and is replaced by a Green 60 units away, and Green gives a point
			// and is replaced by a Red, so the two alternate.
			score -= 1; 
			Spawner (distanceToBall, greenObject);
			// Destroys the wrapper parent made by Spawner or BlockSpawner, which removes the
			// single object or its whole nine-piece wall.
			DestroyObject (c.gameObject.transform.parent.gameObject);
		} 

		if (c.gameObject.tag == "Green") 
		{
			score += 1;
			Spawner (distanceToBall, redObject);
			DestroyObject (c.gameObject.transform.parent.gameObject);
		} 

		if (c.gameObject.tag == "Bomb") 
		{
			// The exact compare works because hp only holds whole values: the undead player at 3
			// survives three bombs and ends on the fourth, each survived hit placing a gold wall
			// 78 units back.
			if (hp == 0.0f) 
			{
				// Turning kinematic off hands the player over to physics.
				rig.isKinematic = false;
				GameManager.gameOver = true;
			}
			else if(hp > 0.0f)
			{
				hp--;
				BlockSpawner (18f, goldObject);
				DestroyObject (c.gameObject.transform.parent.gameObject);
			}
		} 
		
		if(c.gameObject.tag == "Gold")
		{
			// Adds increment to both score and the persisted Gold total, then places a RoseGold
			// wall whose touch ends the round.
			score += increment;
			GameManager.goldScores = PlayerPrefs.GetInt ("Gold");
			GameManager.goldScores += increment;
			PlayerPrefs.SetInt ("Gold", GameManager.goldScores);
			BlockSpawner (18.0f, rosegoldlObject);
			Destroy (c.gameObject.transform.parent.gameObject);
		}
			
	}

	IEnumerator Timer()
	{
		yield return new WaitForSeconds (3f);
	}

	/// <summary>
	/// Places one prefab a given distance behind the player at height 4, under an empty parent
	/// that a hit destroys.
	/// </summary>
	public void Spawner(float distance, GameObject prefab)
	{
		GameObject obj = Instantiate (prefab);
		obj.transform.position = new Vector3 (rig.transform.position.x - distance, 4f, 0f);
		// The fresh parent exists so Collision can destroy it together with its child.
		obj.transform.SetParent (new GameObject ().transform);
	}

	/// <summary>
	/// Places nine prefabs in a 3 by 3 grid at x minus (60 + plusDist), with y and z each at -4, 0
	/// and 4, under one parent; plusDist 18 puts the wall 78 units back.
	/// </summary>
	public void BlockSpawner(float plusDist, GameObject prefab)
	{
		
		GameObject parent = new GameObject ();
		GameObject obj1 = Instantiate (prefab);
		GameObject obj2 = Instantiate (prefab);
		GameObject obj3 = Instantiate (prefab);
		GameObject obj4 = Instantiate (prefab);
		GameObject obj5 = Instantiate (prefab);	
		GameObject obj6 = Instantiate (prefab);
		GameObject obj7 = Instantiate (prefab);
		GameObject obj8 = Instantiate (prefab);
		GameObject obj9 = Instantiate (prefab);

		obj1.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 4f, 0f);
		obj2.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 0f, 0f);
		obj3.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, -4f, 0f);

		obj7.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 4f, -4f);
		obj8.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 0f, -4f);
		obj9.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, -4f, -4f);

		obj4.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 4f, 4f);
		obj5.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, 0f, 4f);
		obj6.transform.position = new Vector3 (rig.transform.position.x - distanceToBall - plusDist, -4f, 4f);

		obj1.transform.SetParent (parent.transform);
		obj2.transform.SetParent (parent.transform);
		obj3.transform.SetParent (parent.transform);
		obj4.transform.SetParent (parent.transform);
		obj5.transform.SetParent (parent.transform);
		obj6.transform.SetParent (parent.transform);
		obj7.transform.SetParent (parent.transform);
		obj8.transform.SetParent (parent.transform);
		obj9.transform.SetParent (parent.transform);
		
	}

	public IEnumerator Countdown()
	{
		yield return new WaitForSeconds (3f);
	}

	public void LanguageCheck()
	{
		// Language 0 picks English and 1 the second string set; other values leave the labels as
		// the scene set them.
		if (PlayerPrefs.GetInt ("Language") == 0) {
			pauseT.text = enPause;
			resumeT.text = enResume;
			QuitT.text = enQuit;
			mainMenuT.text = enMainMenuT;
			MuteAudioT.text = enMuteAudio;
			unmuteAudioT.text = enUnmuteAudio;
		}
		else if(PlayerPrefs.GetInt("Language") == 1)
		{
			pauseT.text = chPause;
			resumeT.text = chResume;
			QuitT.text = chQuit;
			mainMenuT.text = chMainMenuT;
			MuteAudioT.text = chMuteAudio;
			unmuteAudioT.text = chUnmuteAudio;
		}
				
	}

	IEnumerator Acceleration(float newSpeed, float time)
	{
		float inc = ((newSpeed - moveSpeed) / time) * Time.deltaTime;
		while (moveSpeed <= newSpeed) 
		{
			moveSpeed += inc; 
			yield return moveSpeed;
		}
	}
		
}
