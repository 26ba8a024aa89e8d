/*
 * Character button for index 1; clicking saves 1 as the selection and plays a sound.
 */
using UnityEngine;

public class Char2ButAct : MonoBehaviour
{
    public AudioSource audioSource;

    // Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetInt("SelectedObject") != 1)
        {
            GetComponent<Animator>().enabled = false;
        }

        else
        {
            GetComponent<Animator>().enabled = true;
        }
    }

    void OnMouseDown()
    {
        PlayerPrefs.SetInt("SelectedObject", 1);
        // The sound plays on every click, even when 1 is already selected.
        audioSource.Play();
 
    }
}
