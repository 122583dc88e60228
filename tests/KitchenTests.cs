/*
 * Checks the kitchen scene after it is started from the menu: what start-up shows, the reveal of
 * newly unlocked items, how the stove control cycles, and how long cooking takes on low and high
 * heat. Each test calls StartKitchen from KitchenTest, drives the scene with Do commands (tap,
 * drag, wait), then reads sprites, texts and component flags. Most timing checks put one wait just
 * before a change and one just after it. A change in a cooking or burn time then fails one side of
 * the pair.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitchenTests : KitchenTest
{
    /// <summary>
    /// Steak source on the meat table. Once it is dragged onto a pan, the tests read the cooking
    /// copy at Drag Layer/Steak.
    /// </summary>
    const string steak = "Table Items/Meat/Holder 1/Steak";

    [Fact]
    public void StartShowsTheHandUnlocksSavedStovesOpensPlateOneAndRunsTheTimer()
    {
        // Saved before StartKitchen so that start-up reads it. With it set, the asserts below
        // expect stove 3's pane shown with its image disabled, and stove 2's pane hidden.
        PlayerPrefs.SetInt("unlockStove1", 1);
        StartKitchen();
        Assert.True(Shown("Hand"));
        // About 0.35 s after Play the hint hand has switched to its pressed sprite.
        Do("wait 0.35");
        Assert.Equal("hand pressed", Sprite("Hand"));
        Assert.True(Shown("Stoves/Stove 3/Pane"));
        Assert.False(Get<Image>("Stoves/Stove 3").enabled);
        Assert.False(Shown("Stoves/Stove 2/Pane"));
        // About 1.55 s after Play, plate 1 is open and its first order is the steak, stored in
        // slot 0 as "0-0".
        Do("wait 1.2");
        Assert.True(Shown("Plates/Plate 1"));
        Assert.Equal("Steak", TextOf("Orders/Order 1/Item 1/Name"));
        Assert.Equal("Steak icon", Sprite("Orders/Order 1/Item 1/Icon"));
        Assert.Equal("0-0", Get<Plate>("Plates/Plate 1").platePlacedItem[0].itemPlacedName);
        // The countdown already shows 59 here, while ProgressTests sees timeForNextOrder at 60
        // before the first shortening.
        Assert.Equal("59", TextOf("Next Order Time/Time"));
    }

    [Fact]
    public void ChoosingACategoryPlaysTheRevealOfNewlyUnlockedItems()
    {
        StartKitchen();
        // Visiting categories before anything is unlocked in them must not log errors, which is
        // checked just below.
        Do("click Categories/Vegetables");
        Assert.True(Shown("Table Items/Vegetables/Holder 1/Tomato"));
        Do("click \"Categories/Sea Food\"");
        Assert.True(Shown("Table Items/Sea Food/Holder 1/Fish"));
        Assert.Empty(Engine.errors);
        Do("wait 1.5");
        // After 1.5 s plate 1 asks for steak, yet the steak is still locked. The unlock happens
        // only when the Meat category is chosen.
        Assert.False(Get<TableItems>(steak).isUnlocked);
        Do("click Categories/Vegetables");
        Assert.True(Shown("Table Items/Vegetables/Holder 1/Tomato"));
        Assert.False(Shown(steak));
        Do("click Categories/Meat");
        // Only holder 1, the newly unlocked steak, plays the reveal. Holder 2 has none.
        Assert.True(Shown("Table Items/Meat/Holder 1/Reveal"));
        Assert.False(Shown("Table Items/Meat/Holder 2/Reveal"));
        Assert.True(Get<TableItems>(steak).isUnlocked);
        // The reveal is gone after 1.1 s.
        Do("wait 1.1");
        Assert.False(Shown("Table Items/Meat/Holder 1/Reveal"));
        // Choosing Meat again does not replay the reveal, because the steak is already unlocked.
        Do("click Categories/Vegetables", "click Categories/Meat");
        Assert.False(Shown("Table Items/Meat/Holder 1/Reveal"));
    }

    [Fact]
    public void StoveControlGoesOffLowHighOffWithItsFlames()
    {
        StartKitchen();
        const string controls = "\"Stoves/Stove 1/Controls\"";
        // Each tap moves the control one step: Off, Low, High, Off, then Low again. The 0.3 s wait
        // lets each switch finish.
        Do("tap " + controls, "wait 0.3");
        Assert.True(Shown("Stoves/Stove 1/Controls/Low"));
        Assert.False(Shown("Stoves/Stove 1/Controls/Off"));
        Image fire = Get<Image>("Stoves/Stove 1/Fire");
        Assert.True(fire.enabled);
        Assert.Equal("flame 1", fire.sprite.name);
        Image overlay = Get<Image>("Stoves/Stove 1/Fire/Flame Overlay");
        Assert.True(overlay.enabled);
        // The flame's alpha is animated, so it must differ 0.2 s later.
        float alpha = fire.color.a;
        Do("wait 0.2");
        Assert.NotEqual(alpha, fire.color.a);
        Assert.Equal(ConstantScript.k_Cooking_Time_Low, Get<StoveControls>("Stoves/Stove 1/Controls").cookingTime);

        Do("tap " + controls, "wait 0.3");
        Assert.True(Shown("Stoves/Stove 1/Controls/High"));
        // On high the fire sprite alternates, so either flame 3 or flame 4 may be current.
        Assert.Contains(fire.sprite.name, new[] { "flame 3", "flame 4" });
        Assert.Equal("flame 4", overlay.sprite.name);
        Assert.Equal(ConstantScript.k_Cooking_Time_High, Get<StoveControls>("Stoves/Stove 1/Controls").cookingTime);

        Do("tap " + controls, "wait 0.3");
        Assert.True(Shown("Stoves/Stove 1/Controls/Off"));
        Assert.False(fire.enabled);
        Assert.False(overlay.enabled);
        Assert.False(Get<StoveControls>("Stoves/Stove 1/Controls").isStoveOn);
        // A fourth tap wraps round from Off back to Low.
        Do("tap " + controls, "wait 0.3");
        Assert.True(Shown("Stoves/Stove 1/Controls/Low"));
    }

    [Fact]
    public void CookingOnLowCountsDownFlipsCooksAndBurnsWhenLeft()
    {
        StartKitchen();
        Do("tap \"Stoves/Stove 1/Controls\"", "wait 0.3");
        Do("drag \"" + steak + "\" \"Stoves/Stove 1/Pane\"");
        const string item = "Drag Layer/Steak";
        const string timer = "Stoves/Stove 1/Pane/Item Position/Timer/Time";
        // On low each side counts down from 8 s.
        Assert.Equal("8", TextOf(timer));
        Assert.True(PaneOf(1).isFilled);
        Do("wait 1.01");
        Assert.Equal("7", TextOf(timer));
        // By 8.03 s the first side is done and the flip starts. 0.2 s later the steak shows its
        // cooked overlay and the timer restarts at 8 for the second side.
        Do("wait 7.02");
        Assert.Equal("Steak flip 1", Sprite(item));
        Do("wait 0.2");
        Assert.Equal("Steak flip 3", Sprite(item));
        Assert.Equal("Steak cooked", Sprite(item + "/Item Overlay"));
        Assert.Equal("8", TextOf(timer));
        // The second side finishes between 7.9 s and 8.1 s after that, about 16.2 s after the
        // steak was placed.
        Do("wait 7.9");
        Assert.False(Get<TableItems>(item).isCook);
        Do("wait 0.2");
        Assert.True(Get<TableItems>(item).isCook);
        Assert.Equal("Steak cooked", Sprite(item));
        Assert.Equal("Cooked", TextOf("Stove Text"));
        // This tap moves the stove from Low to High, and no smoke shows right after it.
        Do("tap \"Stoves/Stove 1/Controls\"", "wait 0.3");
        Assert.False(Shown("Stoves/Stove 1/Pane/Item Position/Smoke"));
        // The burn lands between 14.48 s and 14.88 s after this wait starts, so the burn time is
        // checked from both sides.
        Do("wait 14.48");
        Assert.Equal("Cooked", TextOf("Stove Text"));
        Do("wait 0.4");
        Assert.Equal("Burned", TextOf("Stove Text"));
        Assert.Equal("Steak burned", Sprite(item));
        Assert.True(Get<TableItems>(item).isBurn);
    }

    [Fact]
    public void HighHeatCooksInHalfTheTimeAndBurnsSooner()
    {
        StartKitchen();
        PutOnHighStove(steak);
        const string item = "Drag Layer/Steak";
        // On high the steak is cooked between 8.1 s and 8.3 s after the drop, about half of low's
        // 16.2 s.
        Do("wait 8.1");
        Assert.False(Get<TableItems>(item).isCook);
        Do("wait 0.2");
        Assert.True(Get<TableItems>(item).isCook);
        // On high the burn follows the cook within 9.8 s to 10.2 s.
        Do("wait 9.8");
        Assert.False(Get<TableItems>(item).isBurn);
        Do("wait 0.4");
        Assert.True(Get<TableItems>(item).isBurn);
    }
}
