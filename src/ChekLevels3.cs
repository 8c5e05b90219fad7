/*
 * Saves progress for the C levels in PlayerPrefs. Start stores the active scene's name in a static
 * field. If the name is LevelC1 to LevelC29, it sets the next level's key to 1, and LevelesManger3
 * reads that key to make the level's button clickable. Every frame, Update reads ManyScore from
 * gamm and raises the tier saved under "<scene>_ManyScore" to 10, 20 or 40. Update relies on Start
 * having set sceneName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChekLevels3 : MonoBehaviour
{
    public GameObject GamMananger;
    /// <summary>
    /// Source of the live score; Update reads its ManyScore every frame, so it must be assigned
    /// before the first frame.
    /// </summary>
    public GameMan gamm;

    /// <summary>
    /// Static, so all ChekLevels3 instances share one value, and the last Start to run chooses the
    /// key every instance writes scores under.
    /// </summary>
    public static string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        // The scene name is the whole key stem: in scene LevelC7 the score key is
        // "LevelC7_ManyScore".
        sceneName = SceneManager.GetActiveScene().name;
        // A level unlocks the next one as soon as it starts, before any score: starting LevelC3
        // sets "LevelC4" to 1. This method only writes 1, never 0.
        if (sceneName == "LevelC1")
        {
            PlayerPrefs.SetInt("LevelC2", 1);
        }
        else if (sceneName == "LevelC2")
        {
            PlayerPrefs.SetInt("LevelC3", 1);
        }
        else if (sceneName == "LevelC3")
        {
            PlayerPrefs.SetInt("LevelC4", 1);
        }
        else if (sceneName == "LevelC4")
        {
            PlayerPrefs.SetInt("LevelC5", 1);
        }
        else if (sceneName == "LevelC5")
        {
            PlayerPrefs.SetInt("LevelC6", 1);
        }
        else if (sceneName == "LevelC6")
        {
            PlayerPrefs.SetInt("LevelC7", 1);
        }
        else if (sceneName == "LevelC7")
        {
            PlayerPrefs.SetInt("LevelC8", 1);
        }
        else if (sceneName == "LevelC8")
        {
            PlayerPrefs.SetInt("LevelC9", 1);
        }
        else if (sceneName == "LevelC9")
        {
            PlayerPrefs.SetInt("LevelC10", 1);
        }
        else if (sceneName == "LevelC10")
        {
            PlayerPrefs.SetInt("LevelC11", 1);
        }
        else if (sceneName == "LevelC11")
        {
            PlayerPrefs.SetInt("LevelC12", 1);
        }
        else if (sceneName == "LevelC12")
        {
            PlayerPrefs.SetInt("LevelC13", 1);
        }
        else if (sceneName == "LevelC13")
        {
            PlayerPrefs.SetInt("LevelC14", 1);
        }
        else if (sceneName == "LevelC14")
        {
            PlayerPrefs.SetInt("LevelC15", 1);
        }
        else if (sceneName == "LevelC15")
        {
            PlayerPrefs.SetInt("LevelC16", 1);
        }
        else if (sceneName == "LevelC16")
        {
            PlayerPrefs.SetInt("LevelC17", 1);
        }
        else if (sceneName == "LevelC17")
        {
            PlayerPrefs.SetInt("LevelC18", 1);
        }
        else if (sceneName == "LevelC18")
        {
            PlayerPrefs.SetInt("LevelC19", 1);
        }
        else if (sceneName == "LevelC19")
        {
            PlayerPrefs.SetInt("LevelC20", 1);
        }
        else if (sceneName == "LevelC20")
        {
            PlayerPrefs.SetInt("LevelC21", 1);
        }
        else if (sceneName == "LevelC21")
        {
            PlayerPrefs.SetInt("LevelC22", 1);
        }
        else if (sceneName == "LevelC22")
        {
            PlayerPrefs.SetInt("LevelC23", 1);
        }
        else if (sceneName == "LevelC23")
        {
            PlayerPrefs.SetInt("LevelC24", 1);
        }
        else if (sceneName == "LevelC24")
        {
            PlayerPrefs.SetInt("LevelC25", 1);
        }
        else if (sceneName == "LevelC25")
        {
            PlayerPrefs.SetInt("LevelC26", 1);
        }
        else if (sceneName == "LevelC26")
        {
            PlayerPrefs.SetInt("LevelC27", 1);
        }
        else if (sceneName == "LevelC27")
        {
            PlayerPrefs.SetInt("LevelC28", 1);
        }
        else if (sceneName == "LevelC28")
        {
            PlayerPrefs.SetInt("LevelC29", 1);
        }
        else if (sceneName == "LevelC29")
        {
            // LevelC29 is the last name matched; any other scene, LevelC30 included, unlocks
            // nothing but still has its score saved by Update.
            PlayerPrefs.SetInt("LevelC30", 1);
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
