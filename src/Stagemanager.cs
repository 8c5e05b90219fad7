using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


/// <summary>
/// Button handlers that load the level-select scenes by name; each name must be in the build
/// settings, or the load fails.
/// </summary>
public class Stagemanager : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
       
      
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void ToScneLevels() {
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
}
