/*
 * Holds a level's running scores and drives its HUD, pause and win UI. Each frame, Update copies
 * ManyScore and the static DaimondScore and CupaScore into two sets of Text fields. It also lights
 * star objects using the same tiers that ChekLevels1 stores. SaveData and LoadData move the scores
 * through fixed PlayerPrefs keys. The other public methods load scenes, set animator flags or show
 * a video ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class GameMan : MonoBehaviour
{

    /// <summary>
    /// CupaScore and DaimondScore are static, so they carry over between scenes and instances.
    /// ManyScore restarts at 0 with each new GameMan.
    /// </summary>
    public static int CupaScore;
    public int ManyScore = 0;
    public static int DaimondScore;

    public Text ManyText;
    public Text DaimondText;
    public Text CupaText;
    public Text ManyText2;
    public Text DaimondText2;
    public Text CupaText2;

    public int isSaved;


    public Animator animpuase;
    public Animator animWin;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    private void Awake()
    {
        
      
    }

    void star() {
        
        ManyText = GetComponent<Text>();
        DaimondText = GetComponent<Text>();
        CupaText = GetComponent<Text>();
        ManyText2 = GetComponent<Text>();
        DaimondText2 = GetComponent<Text>();
        CupaText2 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        ManyText.text = "" + ManyScore;
        DaimondText.text = "" + DaimondScore;
        CupaText.text = "" + CupaScore;



        ManyText2.text = "" + ManyScore;
        DaimondText2.text = "" + DaimondScore;
        CupaText2.text = "" + CupaScore;

        // star1 turns on above 0, star2 at 20, star3 at 40. Nothing here turns
        // a star off, so a star stays lit once reached.
        if (ManyScore > 0)
        {
            star1.SetActive(true);
        }

        if (ManyScore >=20)
        {
            star2.SetActive(true);
        }

        if (ManyScore >= 40)
        {
            star3.SetActive(true);
        }


    }

    /// <summary>
    /// Waits two seconds of scaled time, then saves and plays the win animation. It must be started
    /// with StartCoroutine, and while Time.timeScale is 0 it never gets past the wait.
    /// </summary>
    IEnumerator ToWait()
    {
        yield return new WaitForSeconds(2f);
        SaveData();
        WinLevel();
    }

  



    public void SaveData()
    {
        PlayerPrefs.SetInt("isSaved", isSaved);
        PlayerPrefs.SetInt("ManyScore", ManyScore);
        PlayerPrefs.SetInt("DaimondScore", DaimondScore);
    }
    /// <summary>
    /// If isSaved was never written, nothing changes and the fields keep their current values.
    /// DaimondScore is static, so a load changes it for every GameMan.
    /// </summary>
    public void LoadData()
    {
        if (PlayerPrefs.HasKey("isSaved"))
        {
            isSaved = PlayerPrefs.GetInt("isSaved");
            ManyScore = PlayerPrefs.GetInt("ManyScore");
            DaimondScore = PlayerPrefs.GetInt("DaimondScore");
        }

    }


    public void ActivePauseMenu() {
        animpuase.SetBool("Pause",true);
    }

    public void DesactivePauseMenu()
    {
        animpuase.SetBool("Pause", false);
    }

    /// <summary>
    /// Reloads the current scene by build index. ManyScore comes back at 0 with the new instance,
    /// while the static scores keep their values.
    /// </summary>
    public void ResetLevel() {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void WinLevel() {
        animWin.SetBool("Win",true);
    }

    public void ToScneLevels()
    {
        SceneManager.LoadScene("LevelsMenu");
    }

    public void ToScneLevels1()
    {
        SceneManager.LoadScene("LevelsMenu1");
    }

    public void ToScneLevels2()
    {
        SceneManager.LoadScene("LevelsMenu2");
    }

    public void ToScneLevels3()
    {
        SceneManager.LoadScene("LevelsMenu3");
    }

    public void ToScneLevels4()
    {
        SceneManager.LoadScene("LevelsMenu4");
    }

    /// <summary>
    /// Shows nothing if the video placement is not ready. No result callback is passed, so the
    /// outcome is not observed.
    /// </summary>
    public void ShowIntetitial()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }

}
