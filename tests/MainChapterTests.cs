/*
 * Covers the main chapter from the stage select through its menu to a level's finish, and the
 * saved unlocks and coin tiers that the menu reads back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainChapterTests : GameTest
{
    [Fact]
    public void StageSelectButtonLoadsItsChapterMenu()
    {
        Scenes.Load("StarMenu");
        Click(GameObject.Find("ToScneLevels").GetComponent<Button>());
        Assert.Equal("LevelsMenu", ActiveScene);
    }

    [Fact]
    public void MenuShowsSavedUnlocksAndStarsAndLoadsOnlyUnlockedLevels()
    {
        PlayerPrefs.SetInt("Level2", 1);
        // 40 saved coins shows 3 stars, 10 shows 1, and no key shows 0. The "Level2" key unlocks
        // the second button, while the third stays locked.
        PlayerPrefs.SetInt("Level1_ManyScore", 40);
        PlayerPrefs.SetInt("Level2_ManyScore", 10);
        Scenes.Load("LevelsMenu");
        Assert.Equal(new[] { 3, 1, 0 }, new[] { Stars(1), Stars(2), Stars(3) });
        Assert.True(LevelButton(2).interactable);
        Assert.False(LevelButton(3).interactable);

        // Clicking a non-interactable button is ignored, so the menu stays loaded.
        Click(LevelButton(3));
        Assert.Equal("LevelsMenu", ActiveScene);
        Click(LevelButton(2));
        Assert.Equal("Level2", ActiveScene);
    }

    [Theory]
    [InlineData(30, 10)]
    [InlineData(90, 20)]
    [InlineData(150, 40)]
    public void FinishLinePaysTheTierOfTheTimeLeftToThePlayerAlone(float timeLeft, int coins)
    {
        Scenes.Load("Level1");
        TriggerWin finish = Finish;
        finish.timer.timeLeft = timeLeft;
        EngineLoop.TriggerEnter(finish.gameObject, Stranger());
        Assert.Equal(0, finish.gamman.ManyScore);
        Assert.Equal(0, GameMan.CupaScore);
        Assert.True(finish.Player.activeSelf);
        Assert.False(finish.CheckLevles.activeSelf);

        EngineLoop.TriggerEnter(finish.gameObject, finish.Player.GetComponent<Collider>());
        Assert.Equal(coins, finish.gamman.ManyScore);
        Assert.Equal(1, GameMan.CupaScore);
        Assert.Equal(2, GameMan.DaimondScore);
        Assert.False(finish.JoysticUI.activeSelf);
        Assert.False(finish.Player.activeSelf);
        Assert.True(finish.CheckLevles.activeSelf);
        Assert.True(finish.gamman.animWin.GetBool("Win"));
    }

    [Fact]
    public void LevelCheckAtTheWinUnlocksTheNextLevelAndStoresTheTier()
    {
        Scenes.Load("Level1");
        // A second passes, but the level check stays hidden, so no unlock is saved before the win.
        EngineLoop.Frame(1);
        Assert.False(PlayerPrefs.HasKey("Level2"));

        Win(90);
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(20, PlayerPrefs.GetInt("Level1_ManyScore"));
    }
}
