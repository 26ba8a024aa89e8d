/*
 * On Start shows only the pause button and hides exit, resume and menu, matching the unpaused
 * state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pauser : MonoBehaviour {

	public GameObject pauseButton;
	public GameObject exitButton;
	public GameObject resumeButton;
	public GameObject menuButton;

	// Use this for initialization
	void Start () {
		pauseButton.SetActive (true);
		exitButton.SetActive (false);
		resumeButton.SetActive(false);
		menuButton.SetActive (false);
		}
}
