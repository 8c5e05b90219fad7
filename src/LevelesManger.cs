/*
 * Builds the level-select list when the scene starts, creating one button from the prefab per
 * LevelList entry and placing it under Specer. A button is enabled if its "Level<text>" key holds
 * 1, and it shows one to three stars based on its stored "_ManyScore" tier. Saveall then writes
 * each tagged button's unlock value back to PlayerPrefs. Clicking a button shows LoadedImage and
 * loads the scene named "Level<text>".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelesManger : MonoBehaviour
{
    [System.Serializable]
    public class Level
    {
        public string LevelText;
        public int UnLocked;
        public bool IsInteractable;
    }

    public List<Level> LevelList;
    public GameObject levelButton;
    public Transform Specer;
    public GameObject LoadedImage;
    // Start is called before the first frame update
    void Start()
    {
        FillList();
    }


    private void FillList()
    {
        foreach(Level level in LevelList)
        {
            GameObject go = Instantiate(levelButton);
            // The prefab must carry a LevelButton component and a Button component.
            LevelButton button = go.GetComponent<LevelButton>();
            button.LevelText.text = level.LevelText;
            // An entry with text "3" reads key "Level3". A 1 there overrides the inspector
            // settings. A 0 or a missing key keeps them.
            if(PlayerPrefs.GetInt("Level"+button.LevelText.text) ==1)
            {
                level.UnLocked = 1;
                level.IsInteractable = true;
            }
            button.unLocked = level.UnLocked;
            button.GetComponent<Button>().interactable = level.IsInteractable;
            // Each listener captures this iteration's button, so a click loads that button's own
            // scene.
            button.GetComponent<Button>().onClick.AddListener(() => LoadLevel("Level" + button.LevelText.text));
            // Tier 10 shows one star, 20 shows two and 40 shows three.
            if(PlayerPrefs.GetInt("Level" + button.LevelText.text + "_ManyScore") > 0)
            {
                button.Star1.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level" + button.LevelText.text + "_ManyScore") >= 20)
            {
                button.Star2.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level" + button.LevelText.text + "_ManyScore") >= 40)
            {
                button.Star3.SetActive(true);
            }
            go.transform.SetParent(Specer);
        }
        // Runs after the loop so the new buttons are found by the "LevelButton" tag. An inspector
        // UnLocked of 1 is saved here as 1.
        Saveall();
    }

    private void Saveall()
    {
        GameObject[] LevelButtons = GameObject.FindGameObjectsWithTag("LevelButton");
        foreach(GameObject button in LevelButtons)
        {
            LevelButton levelButton = button.GetComponent<LevelButton>();
            PlayerPrefs.SetInt("Level"+levelButton.LevelText.text,levelButton.unLocked);
        }
    }

    private void deletall()
    {
        PlayerPrefs.DeleteAll();
    }
    private void LoadLevel(string value)
    {
        LoadedImage.SetActive(true);
        SceneManager.LoadScene(value);
    }

    public void ToStar()
    {
        SceneManager.LoadScene("StarMenu");
    }
}
