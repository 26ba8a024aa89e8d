/*
 * Drives the main menu: button handlers load scenes, quit, choose the player and store language,
 * audio and highscore settings in PlayerPrefs. Update calls LanguageSettings every frame, so a
 * ChangeLanguage toggle or a highscore reset shows on the next frame with no other refresh. The
 * SelectedObject and BackAudioState values saved here are read again when a gameplay round starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	#region Languages Declaration

	public Text playT;
	public Text optionsT;
	public Text qiotT;
	public Text Language;
	public Text OptionsH;
	public Text resetHighscoreT;
	public Text AudioSettingsT;
	public Text MuteAudioT;
	public Text UnmuteAudioT;
	public Text backT;
	public Text SelChBackBut;
	public Text BackButAudSetT;
	public Text SelchPlayT;
	private string enPlay = "PLAY";
	private string chPlay = "开始";
	private string enOptions = "OPTIONS";
	private string chOptions = "设置";
	private string enQuit = "QUIT";
	private string chQuit = "结束";
	private string enHighScore = "HIGHSCORE";
	private string chHighscore = "最佳结果";
	private string English = "ENGLISH";
	private string Chinese = "汉语";
	private string enResetHighscore = "RESET HIGHSCORE";
	private string chResetHighscore = " 取消高分";
	private string enAudioSettings = "AUDIO SETTINGS";
	private string chAudioSettings = "录音设置";
	private string enMuteAudio = "MUTE AUDIO";
	private string chMuteAudio = "关录音";
	private string enUnmuteAudio = "UNMUTE AUDIO";
	private string chUnmuteAudio = "开录音";
	private string enBack = "BACK";
	private string chBack = "背部";

	#endregion

	public AudioSource buttonClick;
	public GameObject AudioMutter;
	public GameObject AudioUnmuter;
	public Text highscoreText;


	// Use this for initialization
	void Start () {
		// BackAudioState 0 means muted, so only the unmute button shows; 1 the reverse; any other
		// value leaves both buttons as the scene set them.
		if (PlayerPrefs.GetInt ("BackAudioState") == 0) 
		{
			AudioMutter.SetActive (false);
			AudioUnmuter.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("BackAudioState") == 1)
		{
			AudioUnmuter.SetActive (false);
			AudioMutter.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
		// Redrawing every label each frame keeps the text in step with the Language preference.
		LanguageSettings ();
	}

	public void PlayGame()
	{
		SceneManager.LoadScene ("SplashScreen");
	}

	public void QuitGame()
	{
		Debug.Log ("Quit");
		Application.Quit ();
	}

	public void LoadInstruction()
	{
		// Loads by build index 4, not by name, so reordering the build's scene list changes the
		// target.
		SceneManager.LoadScene(4);
	}

	/// <summary>
	/// Update rewrites highscoreText on the next frame anyway; setting it here shows the zero at
	/// once.
	/// </summary>
	public void ResetHighscore()
	{
		PlayerPrefs.SetInt ("Highscore", 0);
		if (PlayerPrefs.GetInt ("Language") == 0) {
			highscoreText.text = enHighScore + " : " + PlayerPrefs.GetInt ("Highscore").ToString ();
		} 
		else if (PlayerPrefs.GetInt ("Language") == 1) {
			highscoreText.text = chHighscore + " : " + PlayerPrefs.GetInt ("Highscore").ToString ();
		}
	}

	/// <summary>
	/// Values 0, 1 and 2 match the first three ObjectEnum cases the gameplay scene switches on.
	/// </summary>
	public void Player1Selection()
	{
		PlayerPrefs.SetInt ("SelectedObject", 0);
	}

	public void Player2Selection()
	{
		PlayerPrefs.SetInt ("SelectedObject", 1);
	}

	public void PlayerPlatinumSelection()
	{
		PlayerPrefs.SetInt ("SelectedObject", 2);
	}

	/// <summary>
	/// Hides the click sound's object and stores 0, the muted state the gameplay scene reads to
	/// mute its music.
	/// </summary>
	public void OnMuteAudio()
	{
		buttonClick.gameObject.SetActive (false);
		PlayerPrefs.SetInt ("BackAudioState", 0);
	}

	public void OnUnMuteAudio()
	{
		buttonClick.gameObject.SetActive (true);
		PlayerPrefs.SetInt ("BackAudioState", 1);
	}

	/// <summary>
	/// Toggles between 0 and 1; any other stored value is left unchanged.
	/// </summary>
	public void ChangeLanguage()
	{
		if(PlayerPrefs.GetInt("Language") == 0)
		{
			PlayerPrefs.SetInt ("Language", 1);
		}
		else if(PlayerPrefs.GetInt("Language") == 1)
		{
			PlayerPrefs.SetInt ("Language", 0);
		}
	}

	public void LanguageSettings()
	{
		if (PlayerPrefs.GetInt ("Language") == 0) 
		{
			highscoreText.text = enHighScore + " : " + PlayerPrefs.GetInt ("Highscore").ToString ();
			playT.text = enPlay;
			optionsT.text = enOptions;
			qiotT.text = enQuit;
			// The language button shows the other language's name, the one a click would switch
			// to.
			Language.text = Chinese;
			OptionsH.text = enOptions;
			resetHighscoreT.text = enResetHighscore;
			AudioSettingsT.text = enAudioSettings;
			backT.text = enBack;
			MuteAudioT.text = enMuteAudio;
			UnmuteAudioT.text = enUnmuteAudio;
			BackButAudSetT.text = enBack;
			SelChBackBut.text = enBack;
			SelchPlayT.text = enPlay;
		} 
		else if (PlayerPrefs.GetInt ("Language") == 1) 
		{
			highscoreText.text = chHighscore + " : " + PlayerPrefs.GetInt ("Highscore").ToString ();
			playT.text = chPlay;
			optionsT.text = chOptions;
			qiotT.text = chQuit;
			Language.text = English;
			OptionsH.text = chOptions;
			resetHighscoreT.text = chResetHighscore;
			AudioSettingsT.text = chAudioSettings;
			backT.text = chBack;
			MuteAudioT.text = chMuteAudio;
			UnmuteAudioT.text = chUnmuteAudio;
			BackButAudSetT.text = chBack;
			SelChBackBut.text = chBack;
			SelchPlayT.text = chPlay;
		}
	}
}
