/*
 * Drives single levels of the main chapter: HUD and pause, the collect effects, the enemy trigger
 * and the interstitial ad. Each test loads Level1 with saves and static scores cleared by
 * GameTest.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void HudShowsScoresAndStarsPausesResetsAndRestoresSavedScores()
    {
        Scenes.Load("Level1");
        GameMan gameMan = Finish.gamman;
        Assert.False(gameMan.star1.activeSelf);
        Assert.Equal("10", GameObject.Find("Number").GetComponent<Text>().text);
        gameMan.ActivePauseMenu();
        Assert.True(gameMan.animpuase.GetBool("Pause"));
        gameMan.DesactivePauseMenu();
        Assert.False(gameMan.animpuase.GetBool("Pause"));

        Win(90);
        Text[] texts = { gameMan.ManyText, gameMan.DaimondText, gameMan.CupaText, gameMan.ManyText2, gameMan.DaimondText2, gameMan.CupaText2 };
        // 90 seconds left pays 20 coins, 2 diamonds and 1 cup, which lights two of the three
        // stars.
        Assert.Equal(new[] { "20", "2", "1", "20", "2", "1" }, System.Array.ConvertAll(texts, text => text.text));
        Assert.Equal(new[] { true, true, false }, new[] { gameMan.star1.activeSelf, gameMan.star2.activeSelf, gameMan.star3.activeSelf });
        gameMan.SaveData();

        // ResetLevel reloads the scene, and Frame(0) starts it. CupaScore and DaimondScore are
        // static and survive the reload, while the new GameMan's ManyScore starts at 0.
        gameMan.ResetLevel();
        EngineLoop.Frame(0);
        GameMan again = Finish.gamman;
        Assert.Equal("Level1", ActiveScene);
        Assert.Equal(0, again.ManyScore);
        Assert.Equal(1, GameMan.CupaScore);
        Assert.Equal(2, GameMan.DaimondScore);
        Assert.False(again.animWin.GetBool("Win"));
        again.LoadData();
        Assert.Equal(20, again.ManyScore);
        again.WinLevel();
        Assert.True(again.animWin.GetBool("Win"));
    }

    [Fact]
    public void CollectTurnsOnItsEffectsAndPaysOneSecondLater()
    {
        Scenes.Load("Level1");
        Win(90);
        var effects = GameObject.Find("UIEfect").GetComponent<UIEfect>();
        Click(effects.Collectbutton.GetComponent<Button>());
        Assert.True(effects.ParticleMany.activeSelf);
        Assert.True(effects.EfectCupa.activeSelf);
        // The payout waits one second: after 0.5 seconds nothing is paid. After a further 0.5 the
        // wait is spent, and coins go from 20 to 40, cups from 1 to 2 and diamonds from 2 to 4.
        EngineLoop.Frame(0.5f);
        Assert.Equal(20, effects.gamadd.ManyScore);
        Assert.True(effects.Collectbutton.activeSelf);

        EngineLoop.Frame(0.5f);
        Assert.False(effects.Collectbutton.activeSelf);
        Assert.True(effects.Nexttbutton.activeSelf);
        Assert.Equal(40, effects.gamadd.ManyScore);
        Assert.Equal(2, GameMan.CupaScore);
        Assert.Equal(4, GameMan.DaimondScore);
    }

    [Fact]
    public void OnlyThePlayerWakesTheEnemies()
    {
        Scenes.Load("Level1");
        var enemies = GameObject.Find("EnemiesTrigger").GetComponent<EnymiesFollow>();
        // The stranger is an untagged "Rock", unlike the player tagged "Player".
        EngineLoop.TriggerEnter(enemies.gameObject, Stranger());
        Assert.False(enemies.Enymie1.activeSelf);

        EngineLoop.TriggerEnter(enemies.gameObject, Finish.Player.GetComponent<Collider>());
        Assert.True(enemies.Enymie1.activeSelf);
        Assert.True(enemies.Enymie2.activeSelf);
    }

    [Fact]
    public void InterstitialShowsOnceTheAdServiceIsInitialized()
    {
        // Loading without a frame runs no Start, so the ad service is not yet initialized, IsReady
        // is false and nothing is shown.
        SceneManager.LoadScene("Level1");
        GameMan gameMan = Finish.gamman;
        gameMan.ShowIntetitial();
        Assert.Empty(Advertisement.shown);

        EngineLoop.Frame(0);
        gameMan.ShowIntetitial();
        Assert.Equal(new[] { "video" }, Advertisement.shown);
    }
}
