using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the game: nothing saved, no scores, no ads watched, time running,
/// and plays it through the scenes that the example builds.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        GameMan.CupaScore = 0;
        GameMan.DaimondScore = 0;
        WeaponsManager.adsnump = 0;
        Time.timeScale = 1;
        Advertisement.isInitialized = false;
        Advertisement.nextResult = null;
        Advertisement.shown.Clear();
    }

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static TriggerWin Finish => GameObject.Find("Finish").GetComponent<TriggerWin>();

    protected static Button LevelButton(int level) => GameObject.Find("Specer").transform.GetChild(level - 1).GetComponent<Button>();

    protected static int Stars(int level) => Scenes.Stars(LevelButton(level));

    protected static void Click(Button button) => Scenes.Click(button);

    protected static Collider Stranger() => new GameObject("Rock").AddComponent<Collider>();

    /// <summary>The player crosses the finish line with this much time left, and a frame passes.</summary>
    protected static void Win(float timeLeft)
    {
        TriggerWin finish = Finish;
        finish.timer.timeLeft = timeLeft;
        EngineLoop.TriggerEnter(finish.gameObject, finish.Player.GetComponent<Collider>());
        EngineLoop.Frame(0);
    }
}
