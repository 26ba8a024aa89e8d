/*
 * Loads one interstitial ad when the scene starts and shows it about a second after
 * GameManager.gameOver first becomes true. Update polls that static flag every frame, and
 * hasShownAdOneTime limits scheduling to once per lifetime of this component.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdScript : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        RequestInterstitialAds();
    }

    // Update is called once per frame
    void Update()
    {

        if (GameManager.gameOver == true && !hasShownAdOneTime)
        {
            hasShownAdOneTime = true;
            // Invoke finds the method by its name string, so renaming showInterstitialAd would
            // silently stop this call.
            Invoke("showInterstitialAd", 1);
        }

    }

    bool hasShownAdOneTime;
    InterstitialAd interstitial;

    public void showInterstitialAd()
    {

        // If loading has not finished by then, nothing is shown, and because the flag is already
        // set no retry follows.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            Debug.Log("SHOW AD XXX");


        }
    }

    /* interirdiyak qosiw */
    private void RequestInterstitialAds()
    {

        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        /* initialize interstitial bolmaq bilen berabar*/
        this.interstitial = new InterstitialAd(adUnitId);

        AdRequest request = new AdRequest.Builder().Build();

        this.interstitial.OnAdClosed += Interstitial_OnAdClosed;
        this.interstitial.LoadAd(request);


        Debug.Log("AD LOADED XXX");
    }

    private void Interstitial_OnAdClosed(object sender, EventArgs e)
    {
    }


}
