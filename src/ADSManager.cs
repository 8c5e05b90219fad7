/*
 * Shows a rewarded video through Unity Ads and passes the outcome to a WeaponsManager. A finished
 * ad raises the shared static adsnump counter and asks weaponman to save it, while a skipped or
 * failed ad asks weaponman to show its matching popup.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ADSManager : MonoBehaviour
{
    public WeaponsManager weaponman;
    
    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID",false);


    }

    // Update is called once per frame
    void Update()
    {


    }

    public void ShowRewardedAd()
    {
        // When the rewarded placement is not ready this does nothing, so there is no callback and
        // no popup.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    
   

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
            Debug.Log("The ad was successfully shown.");
            WeaponsManager.adsnump++;
            weaponman.Saveadsnump();
                break;
            case ShowResult.Skipped:
                weaponman.SkippedPopAcitve();
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                weaponman.SorryPopAcitve();
                Debug.LogError("The ad failed to be shown.");
                break;
        }

    }
    
}
