/*
 * Inspector-configured version of the locked character button, with its own selection index and
 * purchase-flag key.
 */
using UnityEngine;

public class CharMenBallSel : MonoBehaviour
{
    public GameObject purchasePage;
    public GameObject charSelPage;
    public int selObjIndex;
    public string purStatName;
    public AudioSource audio;


    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("SelectedObject") == selObjIndex)
        {
            GetComponent<Animator>().enabled = true;
        }

        else
        {
            GetComponent<Animator>().enabled = false;
        }
    }

    void OnMouseDown()
    {
        // A missing key reads as 0, so an unset flag opens the purchase page.
        if (PlayerPrefs.GetInt(purStatName) == 0)

        {
            purchasePage.gameObject.SetActive(true);
            charSelPage.gameObject.SetActive(false);
        }

        else if (PlayerPrefs.GetInt(purStatName) == 1)

        {
            PlayerPrefs.SetInt("SelectedObject", selObjIndex);
        }
        // Plays on every click, whether the purchase page opened, the character was selected or
        // the flag held another value.
        audio.Play();
    }
}
