/*
 * Builds the level-select list at Start. For each LevelList entry it instantiates the levelButton1
 * prefab, sets its label, and reads PlayerPrefs keys built from that label to decide whether the
 * button is clickable and how many stars to show. Each button is parented under Specer, and a
 * click loads the scene named LevelA plus the label. After the loop, Saveall writes each tagged
 * button's unLocked value back to its LevelA key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class LevelesManger1 : MonoBehaviour
{
    public List<Level> LevelList;
    public GameObject levelButton1;
    public Transform Specer;

    [System.Serializable]
    public class Level
    {
        public string LevelText;
        public int UnLocked;
        public bool IsInteractable;



    }


    void Start()
    {
        FillList();
    }

    void FillList()
    {
        foreach (var item in LevelList)
        {
            GameObject newButton = Instantiate(levelButton1);
            LevelButton1 button = newButton.GetComponent<LevelButton1>();

            button.LevelText.text = item.LevelText;

            // Example: label 5 reads LevelA5. A stored 1 overrides the entry, while a stored 0
            // leaves the UnLocked and IsInteractable values the entry already had.
            if (PlayerPrefs.GetInt("LevelA" + button.LevelText.text) == 1)
            {
                item.UnLocked = 1;
                item.IsInteractable = true;
            }


            button.unLocked = item.UnLocked;
            button.GetComponent<Button>().interactable = item.IsInteractable;
            // The lambda captures this button, whose label is already set, so each button loads
            // its own level.
            button.GetComponent<Button>().onClick.AddListener(() => LoadLevel("LevelA" + button.LevelText.text));
          
       
            if (PlayerPrefs.GetInt("LevelA" + button.LevelText.text + "_ManyScore") > 0)
            {
                button.Star1.SetActive(true);
            }

            if (PlayerPrefs.GetInt("LevelA" + button.LevelText.text + "_ManyScore") >= 20)
            {
                button.Star2.SetActive(true);
            }

            if (PlayerPrefs.GetInt("LevelA" + button.LevelText.text + "_ManyScore") >= 40)
            {
                button.Star3.SetActive(true);
            }




            newButton.transform.SetParent(Specer);



        }


      
        Saveall();
    }

    void Saveall()
    {
        // Only active objects carrying the LevelButton1 tag are written back, and a button still
        // at unLocked 0 writes 0 to its key.
        GameObject[] levelButtons = GameObject.FindGameObjectsWithTag("LevelButton1");

        foreach (GameObject levelbtn in levelButtons)
        {
            LevelButton1 LB1 = levelbtn.GetComponent<LevelButton1>();

            PlayerPrefs.SetInt("LevelA" + LB1.LevelText.text, LB1.unLocked);
        }
    }


   

    void deletall()
    {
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
