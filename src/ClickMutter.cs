using UnityEngine;

public class ClickMutter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // An unset key reads as 0, so this starts hidden. It is checked only once, at start.
        if(PlayerPrefs.GetInt("BackAudioState") ==0)
            gameObject.SetActive(false);
        else
            gameObject.SetActive(true);



    }
}
