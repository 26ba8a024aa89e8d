/*
 * Shows one of three UI objects for a single priced item: a buy button, a purchased label or a
 * not-enough-coins label. The choice is re-evaluated every frame from the item's PlayerPrefs
 * status key and the "Gold" balance. Purchase spends the gold and sets the status to 1, so the
 * next Update shows the purchased label.
 */
using UnityEngine;

public class PurchasePageManager : MonoBehaviour
{

    public int price;

    public string playerPrefsPurchaseStatus;

    public GameObject purchaseButton, purchasedLabel, insufficientcoinsLabel;




    // Start is called before the first frame update
    void Start()
    {
        // All three start hidden, and the first Update shows one of them.
        purchaseButton.SetActive(false);
        purchasedLabel.SetActive(false);
        insufficientcoinsLabel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // A missing key reads as 0, so an unset item counts as unpurchased; any status other than
        // 0 or 1 leaves the objects as they are.
        if (PlayerPrefs.GetInt(playerPrefsPurchaseStatus) == 0)
        {
            if (PlayerPrefs.GetInt("Gold") >= price)
            {
                purchaseButton.SetActive(true);
                purchasedLabel.SetActive(false);
                insufficientcoinsLabel.SetActive(false);
            }

            else
            {
                purchaseButton.SetActive(false);
                purchasedLabel.SetActive(false);
                insufficientcoinsLabel.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetInt(playerPrefsPurchaseStatus) == 1)
        {
            purchaseButton.SetActive(false);
            purchasedLabel.SetActive(true);
            insufficientcoinsLabel.SetActive(false);
        }
    }

    public void Purchase ()
    {
        int Gold = PlayerPrefs.GetInt("Gold");
        // The balance is not checked here, because Update only shows the button while Gold is at
        // least price.
        PlayerPrefs.SetInt("Gold", Gold-price);

        PlayerPrefs.SetInt(playerPrefsPurchaseStatus, 1);
    }
}
