/*
 * Character button for index 0; its animation plays only while the saved selection is 0.
 */
using UnityEngine;

public class Char1ButAct : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
      
        // A missing key reads as 0, so this button shows as selected by default.
        if (PlayerPrefs.GetInt("SelectedObject") != 0)
        {
            GetComponent<Animator>().enabled = false  ;
        }

        else
        {
            GetComponent<Animator>().enabled = true;
        }
    }

    void OnMouseDown()
    {
        PlayerPrefs.SetInt("SelectedObject", 0);
    }
}
