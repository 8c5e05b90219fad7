/*
 * Runs inside a level scene to unlock the next level and record a score tier in PlayerPrefs. On
 * Start it stores the active scene name in the static sceneName and, for LevelA1 through LevelA29,
 * sets the next level's key to 1. Any other name unlocks nothing. Each frame it reads ManyScore
 * from the scene's GameMan and writes a tier under the sceneName_ManyScore key. LevelesManger1
 * reads keys of these same shapes when it builds the level buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChekLevels1 : MonoBehaviour
{
    public GameObject GamMananger;
    /// <summary>
    /// The same level's GameMan. Update reads it every frame, so it must be assigned.
    /// </summary>
    public GameMan gamm;
    /// <summary>
    /// Static, so it keeps the last value set by any instance after the scene unloads. The score
    /// key in Update is built from it.
    /// </summary>
    public  static string sceneName;


    // Start is called before the first frame update
    void Start()
    {
      // Example: in LevelA3 this sets LevelA4 to 1, which makes the button labelled 4 clickable
      // the next time the menu is built. The key is written as soon as the level starts, not when
      // it is won.
      sceneName = SceneManager.GetActiveScene().name;
        if (sceneName == "LevelA1")
        {
            PlayerPrefs.SetInt("LevelA2", 1);
        }else if (sceneName == "LevelA2")
        {
            PlayerPrefs.SetInt("LevelA3",1);
        }
        else if (sceneName == "LevelA3")
        {
            PlayerPrefs.SetInt("LevelA4", 1);
        }
        else if (sceneName == "LevelA4")
        {
            PlayerPrefs.SetInt("LevelA5", 1);
        }
        else if (sceneName == "LevelA5")
        {
            PlayerPrefs.SetInt("LevelA6", 1);
        }
        else if (sceneName == "LevelA6")
        {
            PlayerPrefs.SetInt("LevelA7", 1);
        }
        else if (sceneName == "LevelA7")
        {
            PlayerPrefs.SetInt("LevelA8", 1);
        }
        else if (sceneName == "LevelA8")
        {
            PlayerPrefs.SetInt("LevelA9", 1);
        }
        else if (sceneName == "LevelA9")
        {
            PlayerPrefs.SetInt("LevelA10", 1);
        }
        else if (sceneName == "LevelA10")
        {
            PlayerPrefs.SetInt("LevelA11", 1);
        }
        else if (sceneName == "LevelA11")
        {
            PlayerPrefs.SetInt("LevelA12", 1);
        }
        else if (sceneName == "LevelA12")
        {
            PlayerPrefs.SetInt("LevelA13", 1);
        }
        else if (sceneName == "LevelA13")
        {
            PlayerPrefs.SetInt("LevelA14", 1);
        }
        else if (sceneName == "LevelA14")
        {
            PlayerPrefs.SetInt("LevelA15", 1);
        }
        else if (sceneName == "LevelA15")
        {
            PlayerPrefs.SetInt("LevelA16", 1);
        }
        else if (sceneName == "LevelA16")
        {
            PlayerPrefs.SetInt("LevelA17", 1);
        }
        else if (sceneName == "LevelA17")
        {
            PlayerPrefs.SetInt("LevelA18", 1);
        }
        else if (sceneName == "LevelA18")
        {
            PlayerPrefs.SetInt("LevelA19", 1);
        }
        else if (sceneName == "LevelA19")
        {
            PlayerPrefs.SetInt("LevelA20", 1);
        }
        else if (sceneName == "LevelA20")
        {
            PlayerPrefs.SetInt("LevelA21", 1);
        }
        else if (sceneName == "LevelA21")
        {
            PlayerPrefs.SetInt("LevelA22", 1);
        }
        else if (sceneName == "LevelA22")
        {
            PlayerPrefs.SetInt("LevelA23", 1);
        }
        else if (sceneName == "LevelA23")
        {
            PlayerPrefs.SetInt("LevelA24", 1);
        }
        else if (sceneName == "LevelA24")
        {
            PlayerPrefs.SetInt("LevelA25", 1);
        }
        else if (sceneName == "LevelA25")
        {
            PlayerPrefs.SetInt("LevelA26", 1);
        }
        else if (sceneName == "LevelA26")
        {
            PlayerPrefs.SetInt("LevelA27", 1);
        }
        else if (sceneName == "LevelA27")
        {
            PlayerPrefs.SetInt("LevelA28", 1);
        }
        else if (sceneName == "LevelA28")
        {
            PlayerPrefs.SetInt("LevelA29", 1);
        }
        else if (sceneName == "LevelA29")
        {
            // The LevelA30 branch that follows has an empty body, so the last level writes no
            // unlock key.
            PlayerPrefs.SetInt("LevelA30", 1);
        }
        else if (sceneName == "LevelA30")
        {
        }
        







    }

   
    void Update()
    {

        




        // Written every frame as a bracket, not the raw score: 5 stores 10, 25 stores 20 and 45
        // stores 40. The checks run in ascending order, so the highest match wins. A score of 0, or
        // a tier not above the stored one, writes nothing. The key, such as LevelA3_ManyScore, must
        // match the one the level menu reads.
        if (gamm.ManyScore > 0 && PlayerPrefs.GetInt($"{sceneName}_ManyScore") < 10)
        {
            PlayerPrefs.SetInt($"{sceneName}_ManyScore", 10);
        }
        if (gamm.ManyScore >= 20 && PlayerPrefs.GetInt($"{sceneName}_ManyScore") < 20)
        {
            PlayerPrefs.SetInt($"{sceneName}_ManyScore", 20);
        }
        // Unlike the two checks above, this one does not read the stored value, so it writes 40 on
        // every frame while the score is at least 40.
        if (gamm.ManyScore >= 40)
        {
            PlayerPrefs.SetInt($"{sceneName}_ManyScore", 40);
        }


    }

    
}
