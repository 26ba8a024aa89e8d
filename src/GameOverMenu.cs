/*
 * Game-over screen: Start sets the four labels from the Language preference (0 English, 1 the
 * second string set, any other value leaves the scene text), and the button handlers restart
 * through the splash scene, return to the menu scene or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOverMenu : MonoBehaviour {
	public Text ReplayT;
	public Text MainMenuT;
	public Text QuitT;
	public Text GameOverText;

	private string enReplay = "REPLAY";
	private string chReplay = "开始";
	private string enMainMenu = "MAIN MENU";
	private string chMainMenu = "主要的菜单";
	private string enQuit = "QUIT";
	private string chQuit = "结束";
	private string enGameOver = "GAME OVER";
	private string chGameOver = "游戏结束";

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Language") == 0) {
			ReplayT.text = enReplay;
			MainMenuT.text = enMainMenu;
			QuitT.text = enQuit;
			GameOverText.text = enGameOver;
		} else if (PlayerPrefs.GetInt ("Language") == 1) {
			ReplayT.text = chReplay;
			MainMenuT.text = chMainMenu;
			QuitT.text = chQuit;
			GameOverText.text = chGameOver;
		}
	}

	/// <summary>
	/// Replay loads the splash scene by name rather than the play scene itself.
	/// </summary>
	public void OnRestart(){
		SceneManager.LoadScene ("SplashScreen");
	}

	public void OnMainMenu(){
		SceneManager.LoadScene ("MenuScene");
	}

	public void Exit(){
		Application.Quit ();
	}
}
