/*
 * Tests sauce orders on a pan. With five items unlocked the lemon is the only sauce, and the
 * random draw is seeded so that the steak gets a sauce order after about 4.2 s. Pouring the
 * ordered sauce clears the order, while a wrong one flies back. A sauce left unpoured costs 5
 * coins when the steak is cooked. With the draw seeded the other way, no order appears and nothing
 * more is charged.
 */
using UnityEngine;
using Xunit;

public class SauceTests : KitchenTest
{
    const string steak = "Table Items/Meat/Holder 1/Steak";
    const string sauceOrder = "Stoves/Stove 1/Pane/Sauce Order";

    /// <summary>Five items unlocked, so the lemon is the only sauce; the steak goes on with a sauce order.</summary>
    void SteakWithLemonOrder()
    {
        PlayerPrefs.SetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 5);
        Coins = 100;
        StartWithOrder();
        // Seeded before the steak goes on, so the pan's next Random.Range(0, 2) gives 1, the value
        // these tests pair with a sauce order.
        NextCoinFlip(1);
        PutOnHighStove(steak);
        Assert.Equal(0, PaneOf(1).appearedSauce);
        Assert.False(Shown(sauceOrder));
        Do("wait 4.2");
        Assert.True(Shown(sauceOrder));
        Assert.Equal("0-4", Get<SaucePropertiesForStove>(sauceOrder).name);
    }

    [Fact]
    public void TheOrderedSauceIsPouredAndAWrongOneGoesBack()
    {
        SteakWithLemonOrder();
        // The ketchup is not the ordered sauce, so it returns within 0.4 s and the order stays.
        Do("drag \"Table Items/Sauces/Ketchup/Item\" \"Stoves/Stove 1/Pane\"");
        Assert.True(Shown("Drag Layer/Item"));
        Do("wait 0.4");
        Assert.False(Shown("Drag Layer/Item"));
        Assert.True(Shown(sauceOrder));

        // The lemon clears the order and plays its pour and drops. canDropSauce turns false during
        // the pour, and everything is gone within 1.2 s.
        Do("drag \"Table Items/Sauces/Lemon/Item\" \"Stoves/Stove 1/Pane\"");
        Assert.False(Shown(sauceOrder));
        Assert.Equal("Lemon 3", Sprite("Drag Layer/Item"));
        Assert.True(Shown("Stoves/Stove 1/Pane/Drops"));
        Assert.False(PaneOf(1).canDropSauce);
        Do("wait 1.2");
        Assert.False(Shown("Drag Layer/Item"));
        Assert.False(Shown("Stoves/Stove 1/Pane/Drops"));
        // A poured sauce charges nothing, and coins stay at 100 after cooking.
        Do("wait 3.5");
        Assert.True(Get<TableItems>("Drag Layer/Steak").isCook);
        Assert.Equal(100, Coins);
    }

    [Fact]
    public void AnUnpouredSauceCostsCoinsOnce()
    {
        SteakWithLemonOrder();
        Do("wait 4.2");
        Assert.True(Get<TableItems>("Drag Layer/Steak").isCook);
        // Unpoured, the sauce costs 5 when the steak is cooked: 100 becomes 95, shown as -5.
        Assert.Equal(95, Coins);
        Assert.Equal("95", TextOf("Coins"));
        Assert.Equal("-5", TextOf("Sauce Deduct"));
        Assert.False(Shown(sauceOrder));

        // Trashing the cooked steak costs 10, leaving 85. The draw is then seeded to 0, so the
        // next steak gets no sauce order and coins stay at 85.
        Do("drag \"Drag Layer/Steak\" Trash", "wait 0.1");
        Assert.Equal(85, Coins);
        NextCoinFlip(0);
        Do("drag \"" + steak + "\" \"Stoves/Stove 1/Pane\"", "wait 8.6");
        Assert.True(Get<TableItems>("Drag Layer/Steak").isCook);
        Assert.Equal(85, Coins);
    }
}
