/*
 * Plays each lettered chapter along the main chapter's path: stage select, chapter menu, level,
 * finish and back. It checks that progress is saved under keys that carry the level's letter, such
 * as "LevelA1_ManyScore".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChapterTests : GameTest
{
    [Theory]
    [InlineData("A")]
    [InlineData("B")]
    [InlineData("C")]
    [InlineData("D")]
    public void LevelWonInAChapterUnlocksTheNextInThatChaptersMenu(string letter)
    {
        string number = Scenes.Number(letter);
        Scenes.Load("StarMenu");
        Click(GameObject.Find("ToScneLevels" + number).GetComponent<Button>());
        Click(LevelButton(1));
        Assert.Equal("Level" + letter + "1", ActiveScene);

        Win(90);
        Assert.Equal(20, PlayerPrefs.GetInt("Level" + letter + "1_ManyScore"));
        // The return method carries the chapter number, such as ToScneLevels1 for chapter A;
        // Frame(0) then starts the menu.
        typeof(GameMan).GetMethod("ToScneLevels" + number).Invoke(Finish.gamman, null);
        EngineLoop.Frame(0);
        Assert.Equal("LevelsMenu" + number, ActiveScene);
        Assert.Equal(2, Stars(1));
        Click(LevelButton(2));
        Assert.Equal("Level" + letter + "2", ActiveScene);
    }

    [Theory]
    [InlineData("")]
    [InlineData("A")]
    [InlineData("B")]
    [InlineData("C")]
    [InlineData("D")]
    public void ReplayWonWithFewerCoinsKeepsTheLevelsBestTier(string letter)
    {
        Scenes.Load("Level" + letter + "1");
        // The first win with 150 seconds left stores 40 coins. The replay with 90 seconds earns
        // only 20, yet 40 must stay.
        Win(150);
        Scenes.Load("Level" + letter + "1");
        Win(90);
        Assert.Equal(40, PlayerPrefs.GetInt("Level" + letter + "1_ManyScore"));
    }

    [Fact]
    public void OpeningChapterCMenuKeepsAnotherChaptersProgress()
    {
        PlayerPrefs.SetInt("LevelA2", 1);
        // LevelsMenu3 is chapter C's menu, while LevelA2 is chapter A's key.
        Scenes.Load("LevelsMenu3");
        Assert.Equal(1, PlayerPrefs.GetInt("LevelA2"));
    }
}
