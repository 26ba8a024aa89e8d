/*
 * Shows a loading message in the language saved in PlayerPrefs, then after timer seconds loads the
 * scene named by levelToLoad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplashScreen : MonoBehaviour {

    public GameObject Ball;
    public float timer;
    public Text loadMessage;
    public string levelToLoad = "GameScene";


    string messageEn = "The game is loading. This may take an instance.";
   string messageCh = " 游戏在装载呢。请等一下";
    // Use this for initialization
    private void Start() {

        // 0 selects the English text and 1 the second message; any other value leaves the Text as
        // it was set in the scene.
        if (PlayerPrefs.GetInt("Language") == 0) {

            loadMessage.text = messageEn;
        }
        else if(PlayerPrefs.GetInt("Language")==1) {

            loadMessage.text = messageCh;
        }


        StartCoroutine("DisplayScene");

    }
	

    private IEnumerator DisplayScene() {

        yield return new WaitForSeconds(timer);
        Application.LoadLevel(levelToLoad);
    }
}
