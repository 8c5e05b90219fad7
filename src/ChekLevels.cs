/*
 * Marks the next level as unlocked and saves a coin-based star tier for the current level, using
 * PlayerPrefs as the shared store. When the scene starts, it stores the active scene name in a
 * static field and writes 1 under the key of the following level. For example, "Level4" writes
 * "Level5". Every frame after that, it compares gamm.ManyScore with fixed thresholds and raises
 * the value under "<scene>_ManyScore" to 10, 20 or 40. LevelesManger later reads both kinds of key
 * to enable buttons and show stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ChekLevels : MonoBehaviour
{
    public GameObject GamMananger;
    /// <summary>
    /// Must be assigned in the inspector, because Update reads its ManyScore every frame.
    /// </summary>
    public GameMan gamm;
    /// <summary>
    /// Static, so it holds the name from the most recently started instance, and Update builds its
    /// keys from it.
    /// </summary>
    public static string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs before the first Update, so the "_ManyScore" keys are built from a name that
        // is already set. In "Level3" the key is "Level3_ManyScore".
        sceneName = SceneManager.GetActiveScene().name;
        // ana level nızı kaydedtim ki oyunda hangisinde oldugunu bilelim
        if (sceneName == "Level1")
        {
            // The flag is written as soon as the scene starts, not when it is finished. Reaching
            // Level1 saves "Level2" = 1, which LevelesManger treats as unlocked.
            PlayerPrefs.SetInt("Level2", 1);
        }
        else if (sceneName == "Level2")
        {
            PlayerPrefs.SetInt("Level3", 1);
        }
        else if (sceneName == "Level3")
        {
            PlayerPrefs.SetInt("Level4", 1);
        }
        else if (sceneName == "Level4")
        {
            PlayerPrefs.SetInt("Level5", 1);
        }

        else if (sceneName == "Level5")
        {
            PlayerPrefs.SetInt("Level6", 1);
        }
        else if (sceneName == "Level6")
        {
            PlayerPrefs.SetInt("Level7", 1);
        }
        else if (sceneName == "Level7")
        {
            PlayerPrefs.SetInt("Level8", 1);
        }
        else if (sceneName == "Level8")
        {
            PlayerPrefs.SetInt("Level9", 1);
        }
        else if (sceneName == "Level9")
        {
            PlayerPrefs.SetInt("Level10", 1);
        }
        else if (sceneName == "Level10")
        {
            PlayerPrefs.SetInt("Level11", 1);
        }
        else if (sceneName == "Level11")
        {
            PlayerPrefs.SetInt("Level12", 1);
        }
        else if (sceneName == "Level12")
        {
            PlayerPrefs.SetInt("Level13", 1);
        }

        else if (sceneName == "Level13")
        {
            PlayerPrefs.SetInt("Level14", 1);
        }
        else if (sceneName == "Level14")
        {
            PlayerPrefs.SetInt("Level15", 1);
        }
        else if (sceneName == "Level15")
        {
            PlayerPrefs.SetInt("Level16", 1);
        }
        else if (sceneName == "Level16")
        {
            PlayerPrefs.SetInt("Level17", 1);
        }
        else if (sceneName == "Level17")
        {
            PlayerPrefs.SetInt("Level18", 1);
        }
        else if (sceneName == "Level18")
        {
            PlayerPrefs.SetInt("Level19", 1);
        }
        else if (sceneName == "Level19")
        {
            PlayerPrefs.SetInt("Level20", 1);
        }
        else if (sceneName == "Level20")
        {
            PlayerPrefs.SetInt("Level21", 1);
        }
        else if (sceneName == "Level21")
        {
            PlayerPrefs.SetInt("Level22", 1);
        }
        else if (sceneName == "Level22")
        {
            PlayerPrefs.SetInt("Level23", 1);
        }
        else if (sceneName == "Level23")
        {
            PlayerPrefs.SetInt("Level24", 1);
        }
        else if (sceneName == "Level24")
        {
            PlayerPrefs.SetInt("Level25", 1);
        }
        else if (sceneName == "Level25")
        {
            PlayerPrefs.SetInt("Level26", 1);
        }
        else if (sceneName == "Level26")
        {
            PlayerPrefs.SetInt("Level27", 1);
        }
        else if (sceneName == "Level27")
        {
            PlayerPrefs.SetInt("Level28", 1);
        }
        else if (sceneName == "Level28")
        {
            PlayerPrefs.SetInt("Level29", 1);
        }

        else if (sceneName == "Level29")
        {
            // Level29 is the last scene that unlocks another. Level30, and any scene name not
            // matched above, writes nothing.
            PlayerPrefs.SetInt("Level30", 1);
        }
        else if (sceneName == "Level30")
        {

        }
       
       
    }


    // Update is called once per frame
    void Update()
    {
       // oyunda kaç para biriktirdimize gore yıldızı verdim 
        if (gamm.ManyScore > 0 && PlayerPrefs.GetInt(sceneName + "_ManyScore") < 10)
        {
            // Any positive count saves tier 10, and LevelesManger shows one star for any stored
            // value above 0.
            PlayerPrefs.SetInt(sceneName + "_ManyScore", 10);
        }
         // A tier is written only above the stored one, so a replay with fewer coins keeps a higher
         // one.
         if(gamm.ManyScore >= 20 && PlayerPrefs.GetInt(sceneName + "_ManyScore") < 20)
        {
            PlayerPrefs.SetInt(sceneName + "_ManyScore", 20);
        }
         // This check skips the stored-value test because 40 is the highest tier written. A count
         // of 45 passes all three checks in one frame, writing 10, then 20, then 40.
         if (gamm.ManyScore >= 40)
        {
            PlayerPrefs.SetInt(sceneName + "_ManyScore", 40);
        }
    }
}
