/*
 * Saves progress for the D levels in PlayerPrefs. Start stores the active scene's name in a static
 * field. If the name is LevelD1 to LevelD29, it sets the next level's key to 1, and LevelesManger4
 * reads that key to make the level's button clickable. Every frame, Update reads ManyScore from
 * gamm and raises the tier saved under "<scene>_ManyScore" to 10, 20 or 40. Update relies on Start
 * having set sceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChekLevels4 : MonoBehaviour
{
    public GameObject GamMananger;
    /// <summary>
    /// Source of the live score; Update reads its ManyScore every frame, so it must be assigned
    /// before the first frame.
    /// </summary>
    public GameMan gamm;

    /// <summary>
    /// Static, so all ChekLevels4 instances share one value, and the last Start to run chooses the
    /// key every instance writes scores under.
    /// </summary>
    public static string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        // The scene name is the whole key stem: in scene LevelD7 the score key is
        // "LevelD7_ManyScore".
        sceneName = SceneManager.GetActiveScene().name;
        // A level unlocks the next one as soon as it starts, before any score: starting LevelD3
        // sets "LevelD4" to 1. This method only writes 1, never 0.
        if (sceneName == "LevelD1")
        {
            PlayerPrefs.SetInt("LevelD2", 1);
        }
        else if (sceneName == "LevelD2")
        {
            PlayerPrefs.SetInt("LevelD3", 1);
        }
        else if (sceneName == "LevelD3")
        {
            PlayerPrefs.SetInt("LevelD4", 1);
        }
        else if (sceneName == "LevelD4")
        {
            PlayerPrefs.SetInt("LevelD5", 1);
        }
        else if (sceneName == "LevelD5")
        {
            PlayerPrefs.SetInt("LevelD6", 1);
        }
        else if (sceneName == "LevelD6")
        {
            PlayerPrefs.SetInt("LevelD7", 1);
        }
        else if (sceneName == "LevelD7")
        {
            PlayerPrefs.SetInt("LevelD8", 1);
        }
        else if (sceneName == "LevelD8")
        {
            PlayerPrefs.SetInt("LevelD9", 1);
        }
        else if (sceneName == "LevelD9")
        {
            PlayerPrefs.SetInt("LevelD10", 1);
        }
        else if (sceneName == "LevelD10")
        {
            PlayerPrefs.SetInt("LevelD11", 1);
        }
        else if (sceneName == "LevelD11")
        {
            PlayerPrefs.SetInt("LevelD12", 1);
        }
        else if (sceneName == "LevelD12")
        {
            PlayerPrefs.SetInt("LevelD13", 1);
        }
        else if (sceneName == "LevelD13")
        {
            PlayerPrefs.SetInt("LevelD14", 1);
        }
        else if (sceneName == "LevelD14")
        {
            PlayerPrefs.SetInt("LevelD15", 1);
        }
        else if (sceneName == "LevelD15")
        {
            PlayerPrefs.SetInt("LevelD16", 1);
        }
        else if (sceneName == "LevelD16")
        {
            PlayerPrefs.SetInt("LevelD17", 1);
        }
        else if (sceneName == "LevelD17")
        {
            PlayerPrefs.SetInt("LevelD18", 1);
        }
        else if (sceneName == "LevelD18")
        {
            PlayerPrefs.SetInt("LevelD19", 1);
        }
        else if (sceneName == "LevelD19")
        {
            PlayerPrefs.SetInt("LevelD20", 1);
        }
        else if (sceneName == "LevelD20")
        {
            PlayerPrefs.SetInt("LevelD21", 1);
        }
        else if (sceneName == "LevelD21")
        {
            PlayerPrefs.SetInt("LevelD22", 1);
        }
        else if (sceneName == "LevelD22")
        {
            PlayerPrefs.SetInt("LevelD23", 1);
        }
        else if (sceneName == "LevelD23")
        {
            PlayerPrefs.SetInt("LevelD24", 1);
        }
        else if (sceneName == "LevelD24")
        {
            PlayerPrefs.SetInt("LevelD25", 1);
        }
        else if (sceneName == "LevelD25")
        {
            PlayerPrefs.SetInt("LevelD26", 1);
        }
        else if (sceneName == "LevelD26")
        {
            PlayerPrefs.SetInt("LevelD27", 1);
        }
        else if (sceneName == "LevelD27")
        {
            PlayerPrefs.SetInt("LevelD28", 1);
        }
        else if (sceneName == "LevelD28")
        {
            PlayerPrefs.SetInt("LevelD29", 1);
        }
        else if (sceneName == "LevelD29")
        {
            // LevelD29 is the last name matched; any other scene, LevelD30 included, unlocks
            // nothing but still has its score saved by Update.
            PlayerPrefs.SetInt("LevelD30", 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Tiers are checked in rising order, so the last match wins. A score of 25 writes 10 and
        // then 20, leaving 20. A score of zero or less, or a tier not above the saved one, writes
        // nothing.
        if (gamm.ManyScore > 0 && PlayerPrefs.GetInt($"{ sceneName}_ManyScore") < 10)
        {
            // A missing key reads as 0, so the first positive score on a new level saves tier 10.
            PlayerPrefs.SetInt($"{ sceneName}_ManyScore", 10);
        }
        if (gamm.ManyScore >= 20 && PlayerPrefs.GetInt($"{ sceneName}_ManyScore") < 20)
        {
            PlayerPrefs.SetInt($"{ sceneName}_ManyScore", 20);
        }
        // This tier does not read the saved value first, so it writes 40 on every frame the score
        // is 40 or more.
        if (gamm.ManyScore >= 40)
        {
            PlayerPrefs.SetInt($"{ sceneName}_ManyScore", 40);
        }
    }
}
