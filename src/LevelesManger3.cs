/*
 * Builds the level-select list for the C levels. For each Level entry, it spawns a button from
 * levelButton3 and unlocks it if "LevelC<text>" is 1. It turns on stars from
 * "LevelC<text>_ManyScore" and places the button under Specer. Saveall then writes each tagged
 * button's unlock value back, so levels marked unlocked in the list are saved too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelesManger3 : MonoBehaviour
{
    [System.Serializable]
    public class Level
    {
        public string LevelText;
        public int UnLocked;
        public bool IsInteractable;
    }

    public List<Level> LevelList;
    public GameObject levelButton3;
    public Transform Specer;
    // Start is called before the first frame update
    void Start()
    {
        FillList();
    }
    void FillList()
    {
        foreach (var item in LevelList)
        {
            // ... Получаем кнопку...
            GameObject newButton = Instantiate(levelButton3);
            LevelButton3 button = newButton.GetComponent<LevelButton3>();
            button.LevelText.text = item.LevelText;
            // Saved data can only unlock here: a 1 overrides the list, but 0 or a missing key
            // keeps the list's own UnLocked and IsInteractable.
            if (PlayerPrefs.GetInt("LevelC" + button.LevelText.text) == 1)
            {
                item.UnLocked = 1;
                item.IsInteractable = true;
            }
            button.unLocked = item.UnLocked;
            button.GetComponent<Button>().interactable = item.IsInteractable;
            // button is declared inside the loop, so each listener loads its own level: text "5"
            // loads scene LevelC5.
            button.GetComponent<Button>().onClick.AddListener(() => LoadLevel($"LevelC{button.LevelText.text}"));


            // The thresholds match the tiers ChekLevels3 saves: 10 shows one star, 20 shows two
            // and 40 shows three. Stars are only switched on, never off.
            if (PlayerPrefs.GetInt("LevelC" + button.LevelText.text + "_ManyScore") > 0)
            {
                button.Star1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("LevelC" + button.LevelText.text + "_ManyScore") >= 20)
            {
                button.Star2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("LevelC" + button.LevelText.text + "_ManyScore") >= 40)
            {
                button.Star3.SetActive(true);
            }
            newButton.transform.SetParent(Specer);

        }
        Saveall();
    }

    void Saveall()
    {
        // Finds the spawned buttons only if the prefab has the LevelButton3 tag.
        GameObject[] AllButtons = GameObject.FindGameObjectsWithTag("LevelButton3");
        foreach (var item in AllButtons)
        {
            LevelButton3 button = item.GetComponent<LevelButton3>();
            PlayerPrefs.SetInt("LevelC" + button.LevelText.text, button.unLocked);
        }

    }

    void deletall()
    {
        // Erases every PlayerPrefs key, so unlocks and stars for every chapter are lost.
        PlayerPrefs.DeleteAll();
    }

    void LoadLevel(string value)
    {
        SceneManager.LoadScene(value);
    }
    public void ToStar()
    {
        SceneManager.LoadScene("StarMenu");
    }

}
