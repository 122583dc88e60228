/*
 * Drives the main menu scene: the saved settings read at start, the settings and about dialogs,
 * sign-in, achievements and leaderboards, the shop's video reward, purchases and coin upgrades,
 * the back key and Play. No test calls StartKitchen, so each one begins in the menu. The output of
 * the platform stubs (opened links, ads, purchases, scores) is read through Printed(). Each call
 * returns what was printed since the previous call, so a bare call throws away earlier output
 * before the step under test. Coins and PlayerPrefs are set before the shop is opened so that the
 * dialog reads them.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests : GameTest
{
    /// <summary>
    /// Root of the shop dialog; the upgrade sprite paths below are built from it.
    /// </summary>
    const string shop = "Shop Dialogue";

    void OpenShop()
    {
        // The 0.4 s wait lets the opening finish before its buttons are clicked.
        Do("click Menu/Shop", "wait 0.4");
    }

    [Fact]
    public void StartReadsTheSavedSettingsShowsTheUpgradeTiersAndSignsIn()
    {
        // Defaults with nothing saved: music playing, signed in, and sound on.
        Assert.True(Get<AudioSource>("Menu").isPlaying);
        Assert.True(GooglePlayCenterWrapper.isSignedIn());
        Assert.Equal("sound on", Sprite("Settings Dialogue/Panel/Buttons/Sound"));

        // The settings and upgrade flags are saved first, and the scene is then reloaded so that
        // its start-up code reads them. The 0.04 s wait lets that start-up run.
        PlayerPrefs.SetInt(ConstantScript.k_Music_Setting, 0);
        PlayerPrefs.SetInt(ConstantScript.k_Sound_Setting, 0);
        PlayerPrefs.SetInt(ConstantScript.k_Trash_Upgraded1, 1);
        PlayerPrefs.SetInt(ConstantScript.k_Upgrade2Plate, 1);
        SceneManager.LoadScene("Main Menu");
        Do("wait 0.04");

        Assert.False(Get<AudioSource>("Menu").isPlaying);
        Assert.Equal("music off", Sprite("Settings Dialogue/Panel/Buttons/Music"));
        Assert.Equal("sound off", Sprite("Settings Dialogue/Panel/Buttons/Sound"));
        // Trash_Upgraded1 alone gives the tier 1 sprite, with tier 1's dot yellow and tier 2's
        // grey. Upgrade2Plate gives plate tier 2.
        Assert.Equal("trash tier 1", Sprite(shop + "/Trash Upgrade"));
        Assert.Equal("yellow dot", Sprite(shop + "/Trash Upgrade/Tier 1/Dot"));
        Assert.Equal("grey dot", Sprite(shop + "/Trash Upgrade/Tier 2/Dot"));
        Assert.Equal("plate tier 2", Sprite(shop + "/Plate Upgrade"));
        Assert.Equal("yellow dot", Sprite(shop + "/Plate Upgrade/Tier 2/Dot"));
    }

    [Fact]
    public void SettingsDialogueOpensAndCloses()
    {
        Do("click Menu/Settings", "wait 0.1");
        Assert.True(Shown("Settings Dialogue"));
        // Close is clicked 0.5 s after opening. The dialog is still shown 0.2 s later and gone by
        // 0.4 s, so it closes with an animation.
        Do("wait 0.4", "click \"Settings Dialogue/Panel/Buttons/Close\"", "wait 0.2");
        Assert.True(Shown("Settings Dialogue"));
        Do("wait 0.2");
        Assert.False(Shown("Settings Dialogue"));
    }

    [Fact]
    public void SoundToggleIsSavedAndFollowedByTheShopAndSettings()
    {
        Do("click Menu/Settings", "wait 0.4", "click \"Settings Dialogue/Panel/Buttons/Sound\"");
        // The fallback of 1 makes a missing key fail this check. Only a saved 0 passes.
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1));
        Assert.Equal("sound off", Sprite("Settings Dialogue/Panel/Buttons/Sound"));
        // The shop and the settings script both follow the toggle, so the sound flag is shared
        // across the menu.
        Assert.False(Get<Shop>("Menu/Shop").isSoundOn);
        Assert.False(Get<Settings>("Menu/Settings").isSoundOn);

        Do("click \"Settings Dialogue/Panel/Buttons/Sound\"");
        // Here the fallback is 0, so only a saved 1 passes.
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 0));
        Assert.Equal("sound on", Sprite("Settings Dialogue/Panel/Buttons/Sound"));
        Assert.True(Get<Shop>("Menu/Shop").isSoundOn);
    }

    [Fact]
    public void MusicToggleStopsAndStartsTheMusic()
    {
        // Turning music off is both saved and stops the menu's AudioSource at once.
        Do("click Menu/Settings", "wait 0.4", "click \"Settings Dialogue/Panel/Buttons/Music\"");
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_Music_Setting, 1));
        Assert.Equal("music off", Sprite("Settings Dialogue/Panel/Buttons/Music"));
        Assert.False(Get<AudioSource>("Menu").isPlaying);

        // Turning it back on restarts playback without reloading the scene.
        Do("click \"Settings Dialogue/Panel/Buttons/Music\"");
        Assert.Equal("music on", Sprite("Settings Dialogue/Panel/Buttons/Music"));
        Assert.True(Get<AudioSource>("Menu").isPlaying);
    }

    [Fact]
    public void AboutPageLinksMoreAppsAndRateUsOpenTheirAddresses()
    {
        Do("click Menu/Settings", "wait 0.4", "click \"Settings Dialogue/Panel/Buttons/About Us\"", "wait 0.4");
        Assert.True(Shown("About Us Page"));
        // Throws away earlier output, so only the six link clicks below are counted.
        Printed();
        Do("click \"About Us Page/Facebook\"", "click \"About Us Page/Twitter\"", "click \"About Us Page/Youtube\"",
            "click \"About Us Page/More Games\"", "click \"Settings Dialogue/Panel/Buttons/More Apps\"",
            "click \"Settings Dialogue/Panel/Buttons/Rate Us\"");
        // Only the start of each link is checked, enough to tell which button opened which page.
        string printed = Printed();
        Assert.Contains("Open URL: https://www.facebook.com/", printed);
        Assert.Contains("Open URL: https://twitter.com/", printed);
        Assert.Contains("Open URL: https://www.youtube.com/", printed);
        Assert.Contains("details?id=", printed);
        // Six clicks give six opens. Splitting on the marker yields one part more than the number
        // of matches.
        Assert.Equal(6, printed.Split("Open URL:").Length - 1);

        Do("click \"About Us Page/Close\"");
        Assert.False(Shown("About Us Page"));
    }

    [Fact]
    public void AchievementsAndLeaderboardsShowWhatWasKept()
    {
        GooglePlayCenterWrapper.unlockAchievement(GooglePlayCenterWrapper.achievement_1);
        // The scores 40 and then 25 are submitted; the leaderboard must keep the best, 40, not the
        // latest.
        GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board, 40);
        GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board, 25);
        Printed();
        Do("click Menu/Achievements");
        Assert.Contains("Achievements: achievement_1", Printed());
        Do("click Menu/Leaderboards");
        Assert.Contains("Leaderboard leaderboard_kill_board: best score 40", Printed());
    }

    [Fact]
    public void ShopOpensAndCloses()
    {
        OpenShop();
        Assert.True(Shown(shop));
        Do("click \"Shop Dialogue/Close\"", "wait 0.4");
        Assert.False(Shown(shop));
    }

    [Fact]
    public void WatchingAVideoAddsTheRewardOnceEvenAfterAnotherVisit()
    {
        // The video reward is 50: 10 becomes 60. After a visit to the kitchen and back, a second
        // watch gives another 50, making 110.
        Coins = 10;
        OpenShop();
        Do("click \"Shop Dialogue/Watch Video\"");
        Assert.Equal(60, Coins);

        Do("click Menu/Play", "wait 0.1");
        SceneManager.LoadScene("Main Menu");
        Do("wait 0.1");
        OpenShop();
        Do("click \"Shop Dialogue/Watch Video\"");
        Assert.Equal(110, Coins);
    }

    [Fact]
    public void PurchasesAreAnsweredUnpaidAndChangeNothing()
    {
        OpenShop();
        // With no payment made, each of the three buttons only prints a "not paid" answer.
        Do("click \"Shop Dialogue/Remove Ads\"", "click \"Shop Dialogue/Unlock Everything\"", "click \"Shop Dialogue/Order Images\"");
        Assert.Equal(3, Printed().Split(" not paid").Length - 1);
        Assert.False(ConsoliGSSUtills.areAdsRemoved());
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_UnlockAll, 0));
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_Upgrade_Order_To_Image, 0));
        // The Remove Ads button keeps its normal sprite, because nothing was bought.
        Assert.Equal("Remove Ads button", Sprite(shop + "/Remove Ads"));
    }

    [Fact]
    public void PaidPurchasesUnlockTheirItems()
    {
        Shop shopScript = Get<Shop>("Menu/Shop");
        OpenShop();
        Printed();
        Do("click \"Shop Dialogue/Remove Ads\"", "click \"Shop Dialogue/Unlock Everything\"", "click \"Shop Dialogue/Order Images\"");
        // Group 1 captures the product id from each "not paid" answer. Each id is then passed to
        // PurchaseSuccessful, as if the payment had gone through.
        MatchCollection asked = Regex.Matches(Printed(), "Purchase of (\\S+) not paid");
        Assert.Equal(3, asked.Count);
        foreach (Match sku in asked)
            shopScript.PurchaseSuccessful(sku.Groups[1].Value);
        // After all three ids, trash tier 2, plate tier 2, ad removal and order images are all
        // saved.
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded2, 0));
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_Upgrade2Plate, 0));
        Assert.True(ConsoliGSSUtills.areAdsRemoved());
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_Upgrade_Order_To_Image, 0));
        Printed();
        Do("click \"Shop Dialogue/Remove Ads\"");
        // Once ads are removed the button can no longer be pressed, and the click only prints a
        // refusal.
        Assert.Contains("is not a button that can be pressed", Printed());
    }

    [Fact]
    public void TrashUpgradeTakesCoinsForTwoTiersOnly()
    {
        // Each trash tier costs 150: 400 becomes 250, then 100. A third click at 400 takes
        // nothing, because there are only two tiers.
        Coins = 400;
        OpenShop();
        Do("click \"Shop Dialogue/Trash Upgrade\"");
        Assert.Equal(250, Coins);
        Assert.Equal("trash tier 1", Sprite(shop + "/Trash Upgrade"));
        Do("click \"Shop Dialogue/Trash Upgrade\"");
        Assert.Equal(100, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded2, 0));
        Assert.Equal("yellow dot", Sprite(shop + "/Trash Upgrade/Tier 2/Dot"));
        Coins = 400;
        Do("click \"Shop Dialogue/Trash Upgrade\"");
        Assert.Equal(400, Coins);
    }

    [Fact]
    public void TrashUpgradeNeedsEnoughCoins()
    {
        // 149 is one coin short of the 150 price, so nothing is taken and no tier is saved.
        Coins = 149;
        OpenShop();
        Do("click \"Shop Dialogue/Trash Upgrade\"");
        Assert.Equal(149, Coins);
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded1, 0));
        Assert.Equal("trash", Sprite(shop + "/Trash Upgrade"));
    }

    [Fact]
    public void PlateUpgradeTakesCoinsTierByTier()
    {
        // Plate tier 1 costs 200: 350 becomes 150. Tier 2 is refused at 150 and taken at 200,
        // leaving 0.
        Coins = 350;
        OpenShop();
        Do("click \"Shop Dialogue/Plate Upgrade\"");
        Assert.Equal(150, Coins);
        Assert.Equal("plate tier 1", Sprite(shop + "/Plate Upgrade"));
        Do("click \"Shop Dialogue/Plate Upgrade\"");
        Assert.Equal(150, Coins);
        Assert.Equal(0, PlayerPrefs.GetInt(ConstantScript.k_Upgrade2Plate, 0));
        Coins = 200;
        Do("click \"Shop Dialogue/Plate Upgrade\"");
        Assert.Equal(0, Coins);
        Assert.Equal("plate tier 2", Sprite(shop + "/Plate Upgrade"));
    }

    [Fact]
    public void BackKeyShowsAnAdAndQuitsOnceAdsAreRemoved()
    {
        // While ads are on, back shows an ad at placement 0 and does not quit. After removeAds,
        // back requests a quit.
        Do("key escape");
        Assert.Contains("Ad shown at placement 0", Printed());
        Assert.False(Engine.quitRequested);
        ConsoliGSSUtills.removeAds();
        Do("key escape");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void PlayLoadsTheKitchen()
    {
        // Play switches to Play Scene, and 0.1 s is enough for stove 1's pane to exist.
        Do("click Menu/Play", "wait 0.1");
        Assert.Equal("Play Scene", Engine.sceneName);
        Assert.True(Shown("Stoves/Stove 1/Pane"));
    }
}
