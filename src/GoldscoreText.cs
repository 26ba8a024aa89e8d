using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the saved gold count each frame, so it follows any change to the "Gold" key.
/// </summary>
public class GoldscoreText : MonoBehaviour {

	public Text goldscoreText;
	private int goldScores;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
		// Reads PlayerPrefs every frame; a missing key shows "x 0".
		goldscoreText.text = "x " + PlayerPrefs.GetInt ("Gold").ToString ();
	}
}
