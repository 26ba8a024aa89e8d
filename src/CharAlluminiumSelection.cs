/*
 * Locked character button for index 2: an unpurchased one opens the purchase page instead of being
 * selected.
 */
using UnityEngine;

public class CharAlluminiumSelection : MonoBehaviour
{
    public GameObject purchasePage;
    public GameObject charSelPage;


    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("SelectedObject") == 2)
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
        // Purchase flag 0, or no saved flag, swaps pages; 1 selects index 2; any other value
        // leaves both unchanged.
        if (PlayerPrefs.GetInt("PlayerAlluminiumPur") == 0)

        {
            purchasePage.gameObject.SetActive(true);
            charSelPage.gameObject.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("PlayerAlluminiumPur") == 1)

        {
            PlayerPrefs.SetInt("SelectedObject", 2);
        }

    }
}
