/*
 * Saves progress for the B levels in PlayerPrefs. Start stores the active scene's name in a static
 * field. If the name is LevelB1 to LevelB29, it sets the next level's key to 1, and LevelesManger2
 * reads that key to make the level's button clickable. Every frame, Update reads ManyScore from
 * gamm and raises the tier saved under "<scene>_ManyScore" to 10, 20 or 40. Update relies on Start
 * having set sceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChekLevels2 : MonoBehaviour
{
    public GameObject GamMananger;
    /// <summary>
    /// Source of the live score; Update reads its ManyScore every frame, so it must be assigned
    /// before the first frame.
    /// </summary>
    public GameMan gamm;

    /// <summary>
    /// Static, so all ChekLevels2 instances share one value, and the last Start to run chooses the
    /// key every instance writes scores under.
    /// </summary>
    public static string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        // The scene name is the whole key stem: in scene LevelB7 the score key is
        // "LevelB7_ManyScore".
        sceneName = SceneManager.GetActiveScene().name;
        // A level unlocks the next one as soon as it starts, before any score: starting LevelB3
        // sets "LevelB4" to 1. This method only writes 1, never 0.
        if (sceneName == "LevelB1")
        {
            PlayerPrefs.SetInt("LevelB2", 1);
        }
        else if (sceneName == "LevelB2")
        {
            PlayerPrefs.SetInt("LevelB3", 1);
        }
        else if (sceneName == "LevelB3")
        {
            PlayerPrefs.SetInt("LevelB4", 1);
        }
        else if (sceneName == "LevelB4")
        {
            PlayerPrefs.SetInt("LevelB5", 1);
        }
        else if (sceneName == "LevelB5")
        {
            PlayerPrefs.SetInt("LevelB6", 1);
        }
        else if (sceneName == "LevelB6")
        {
            PlayerPrefs.SetInt("LevelB7", 1);
        }
        else if (sceneName == "LevelB7")
        {
            PlayerPrefs.SetInt("LevelB8", 1);
        }
        else if (sceneName == "LevelB8")
        {
            PlayerPrefs.SetInt("LevelB9", 1);
        }
        else if (sceneName == "LevelB9")
        {
            PlayerPrefs.SetInt("LevelB10", 1);
        }
        else if (sceneName == "LevelB10")
        {
            PlayerPrefs.SetInt("LevelB11", 1);
        }
        else if (sceneName == "LevelB11")
        {
            PlayerPrefs.SetInt("LevelB12", 1);
        }
        else if (sceneName == "LevelB12")
        {
            PlayerPrefs.SetInt("LevelB13", 1);
        }
        else if (sceneName == "LevelB13")
        {
            PlayerPrefs.SetInt("LevelB14", 1);
        }
        else if (sceneName == "LevelB14")
        {
            PlayerPrefs.SetInt("LevelB15", 1);
        }
        else if (sceneName == "LevelB15")
        {
            PlayerPrefs.SetInt("LevelB16", 1);
        }
        else if (sceneName == "LevelB16")
        {
            PlayerPrefs.SetInt("LevelB17", 1);
        }
        else if (sceneName == "LevelB17")
        {
            PlayerPrefs.SetInt("LevelB18", 1);
        }
        else if (sceneName == "LevelB18")
        {
            PlayerPrefs.SetInt("LevelB19", 1);
        }
        else if (sceneName == "LevelB19")
        {
            PlayerPrefs.SetInt("LevelB20", 1);
        }
        else if (sceneName == "LevelB20")
        {
            PlayerPrefs.SetInt("LevelB21", 1);
        }
        else if (sceneName == "LevelB21")
        {
            PlayerPrefs.SetInt("LevelB22", 1);
        }
        else if (sceneName == "LevelB22")
        {
            PlayerPrefs.SetInt("LevelB23", 1);
        }
        else if (sceneName == "LevelB23")
        {
            PlayerPrefs.SetInt("LevelB24", 1);
        }
        else if (sceneName == "LevelB24")
        {
            PlayerPrefs.SetInt("LevelB25", 1);
        }
        else if (sceneName == "LevelB25")
        {
            PlayerPrefs.SetInt("LevelB26", 1);
        }
        else if (sceneName == "LevelB26")
        {
            PlayerPrefs.SetInt("LevelB27", 1);
        }
        else if (sceneName == "LevelB27")
        {
            PlayerPrefs.SetInt("LevelB28", 1);
        }
        else if (sceneName == "LevelB28")
        {
            PlayerPrefs.SetInt("LevelB29", 1);
        }
        else if (sceneName == "LevelB29")
        {
            // LevelB29 is the last name matched; any other scene, LevelB30 included, unlocks
            // nothing but still has its score saved by Update.
            PlayerPrefs.SetInt("LevelB30", 1);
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
