/*
 * Tests stove buying in the kitchen scene through the KitchenTest helpers: set Coins, start the
 * kitchen, send tap, click and wait commands with Do, then check shown objects, Time.timeScale and
 * PlayerPrefs. One test buys stove 2 and reloads the scene to check the unlock was kept; the other
 * covers the not-enough-coins warning and cancelling.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StoveShopTests : KitchenTest
{
    [Fact]
    public void BuyingAStoveTakesItsPriceAndTheStoveStaysBought()
    {
        Coins = 150;
        StartKitchen();
        Do("tap " + Stove(2));
        Assert.True(Shown("Stove Dialogues/Stove 2 Dialogue"));
        Assert.Equal(0, Time.timeScale);
        Do("click \"Stove Dialogues/Stove 2 Dialogue/Buy\"");
        // Going from 150 to 50 fixes stove 2's price at 100.
        Assert.Equal(50, Coins);
        Assert.Equal("50", TextOf("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockStove0", 0));
        Assert.True(Shown("Stoves/Stove 2/Pane"));
        Assert.False(Shown("Stove Dialogues/Stove 2 Dialogue"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(-1, Get<Camera>("Main Camera").cullingMask);

        SceneManager.LoadScene("Main Menu");
        // The return through the main menu reloads the kitchen, so the pane must come back from
        // the saved flag.
        Do("wait 0.1", "click Menu/Play", "wait 0.1");
        Assert.True(Shown("Stoves/Stove 2/Pane"));
        Do("tap " + Stove(2));
        // A bought stove opens no dialogue and charges nothing.
        Assert.False(Shown("Stove Dialogues/Stove 2 Dialogue"));
        Assert.False(Shown("Stove Dialogues/Not Enough Coins"));
        Assert.Equal(50, Coins);
    }

    [Fact]
    public void TooFewCoinsShowTheWarningAndCancelChangesNothing()
    {
        // 199 coins is too few for stove 3 but enough for stove 2's 100, so its Cancel button can
        // be reached.
        Coins = 199;
        StartKitchen();
        Do("tap " + Stove(3));
        Assert.True(Shown("Stove Dialogues/Not Enough Coins"));
        Assert.Equal(0, Time.timeScale);
        Do("click \"Stove Dialogues/Not Enough Coins/Close\"");
        Assert.False(Shown("Stove Dialogues/Not Enough Coins"));
        Assert.Equal(1, Time.timeScale);

        Do("tap " + Stove(2), "click \"Stove Dialogues/Stove 2 Dialogue/Cancel\"");
        Assert.False(Shown("Stove Dialogues/Stove 2 Dialogue"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(199, Coins);
        Assert.False(Shown("Stoves/Stove 2/Pane"));
        Assert.Equal(0, PlayerPrefs.GetInt("unlockStove0", 0));
    }
}
