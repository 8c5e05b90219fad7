using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Finish-line trigger: pays out the win, hides the driving UI, ends the level and shows a rewarded
/// ad.
/// </summary>
public class TriggerWin: MonoBehaviour
{
    public GameMan gamman;
    public GameObject JoysticUI;
    public GameObject Player;
    public GameObject CheckLevles;
    public Timer timer;
   
    void Start()
    {
        Advertisements.Instance.Initialize();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    { 
        // Only a collider tagged "Player" ends the level.
        if(other.tag == "Player") 
        {
            // ManyScore is assigned, not added: timeLeft 49 gives 10, 100 gives 20, 150 gives 40;
            // above 150 it keeps its previous value.
            if(timer.timeLeft <50) {
            gamman.ManyScore= 10;
            }
            else if(timer.timeLeft <=100) {
                gamman.ManyScore= 20;
            }
               else if(timer.timeLeft <=150) {
                gamman.ManyScore= 40;
            }
           
            
            GameMan.CupaScore += 1;
            GameMan.DaimondScore+= 2;
            JoysticUI.SetActive(false);
            Player.SetActive(false);
            CheckLevles.SetActive(true);
            gamman.WinLevel();
            ShowRewardedAd();
            
       }
        
    }
    IEnumerator ActiveInventory() 
        {
            yield return new WaitForSeconds(2.0f);
        }

    IEnumerator TOADS() 
        {
            yield return new WaitForSeconds(1.5f);
            ShowRewardedAd();
        }
        
        /// <summary>
        /// CompleteMethod receives the ad result, which is only logged, and only when debug is set.
        /// </summary>
        public void ShowRewardedAd() {
        // Calls the ShowRewardedVideo method on the Advertisements singleton.
        Advertisements.Instance.ShowRewardedVideo(CompleteMethod);
    }

    // This function is triggered when a video player completes an ad.
    // The completed bool determine if the video was watched all the way.
    void CompleteMethod(bool completed) {
        // Write to some debug log if you want.
        if (Advertisements.Instance.debug) {
            Debug.Log("Completed " + completed);
            MobileAds.ScreenWriter.Write("Completed " + completed); // Writes [Completed True] or [Completed False] in the screen log.
        }
    }
}
