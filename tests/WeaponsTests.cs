/*
 * Tests the rewarded-ad and inventory flow of WeaponsManager in the Level1 scene, driven through
 * the ADSManager on the "WeaponsManager" object. Each test loads the scene, calls ad or inventory
 * methods, and checks the popups, unlocked weapons, saved ad count and level timer.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class WeaponsTests : GameTest
{
    /// <summary>
    /// Evaluated on every access, so after each Scenes.Load it finds the component in the scene
    /// just loaded.
    /// </summary>
    static ADSManager Ads => GameObject.Find("WeaponsManager").GetComponent<ADSManager>();

    [Fact]
    public void FinishedAdsRaiseTheSavedCountAndTheFifthGivesWeaponOne()
    {
        Scenes.Load("Level1");
        WeaponsManager weapons = Ads.weaponman;
        for (int ad = 0; ad < 4; ad++) Ads.ShowRewardedAd();
        // Four finished ads are not enough: weapon one stays locked and its button disabled until
        // the fifth.
        EngineLoop.Frame(0);
        Assert.False(weapons.weaponS1.haveWeapon);
        Assert.False(weapons.Add1.interactable);

        Ads.ShowRewardedAd();
        EngineLoop.Frame(0);
        Assert.Equal("5", weapons.textads.text);
        Assert.True(weapons.weaponS1.haveWeapon);
        Assert.True(weapons.Add1.interactable);
        Assert.False(weapons.weaponS2.haveWeapon);
        Assert.Equal(5, PlayerPrefs.GetInt("adsnump"));

        // Zeroing the static count and reloading shows that the scene sets it back to 5, the value
        // saved under "adsnump".
        WeaponsManager.adsnump = 0;
        Scenes.Load("Level1");
        Assert.Equal(5, WeaponsManager.adsnump);
    }

    [Fact]
    public void SkippedAndFailedAdsOpenTheirOwnPopupsOverTheInventory()
    {
        Scenes.Load("Level1");
        WeaponsManager weapons = Ads.weaponman;
        weapons.ActiveInvantory();
        Advertisement.nextResult = ShowResult.Skipped;
        Ads.ShowRewardedAd();
        Assert.True(weapons.SkippedPop.activeSelf);
        weapons.SkkepedPopDeacitve();
        Assert.False(weapons.SkippedPop.activeSelf);

        Advertisement.nextResult = ShowResult.Failed;
        Ads.ShowRewardedAd();
        Assert.True(weapons.SorryPop.activeSelf);
        weapons.SorryPopDeacitve();
        Assert.False(weapons.SorryPop.activeSelf);
        Assert.True(weapons.Invantory.activeSelf);
        Assert.Equal(0, WeaponsManager.adsnump);

        // When advertising is not initialized, no ad is shown: the shown list still holds only the
        // skipped and failed ads, and the count stays 0.
        Advertisement.isInitialized = false;
        Ads.ShowRewardedAd();
        Assert.Equal(2, Advertisement.shown.Count);
        Assert.Equal(0, WeaponsManager.adsnump);
    }

    [Fact]
    public void InventoryStopsTimeAndHidesTheDrivingUiUntilItCloses()
    {
        Scenes.Load("Level1");
        WeaponsManager weapons = Ads.weaponman;
        weapons.ActiveInvantory();
        EngineLoop.Frame(1);
        Assert.True(weapons.Invantory.activeSelf);
        Assert.False(weapons.Joystik.activeSelf);
        Assert.False(weapons.minimap.activeSelf);
        // While the inventory is open, a Frame(1) step leaves the timer at 150; after it closes,
        // the same step lowers it to 149.
        Assert.Equal(150, Finish.timer.timeLeft);
        weapons.Add2W();
        Assert.True(weapons.weaponS2.haveWeapon);

        weapons.DeactiveInvantory();
        EngineLoop.Frame(1);
        Assert.False(weapons.Invantory.activeSelf);
        Assert.True(weapons.Joystik.activeSelf);
        Assert.True(weapons.minimap.activeSelf);
        Assert.Equal(149, Finish.timer.timeLeft);
    }
}
