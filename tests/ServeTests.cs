/*
 * Tests serving on the plates: an item fills only a slot that asks for it, a wrong item flies
 * back, and a full order is paid after the customer leaves. It also covers plate upgrades, orders
 * of two items, burned items, and the coin charge for trashing a stove item. Steaks are cooked on
 * high with PutOnHighStove. A wait of 8.5 s lands just after the cook time measured in
 * KitchenTests.
 */
using UnityEngine;
using Xunit;

public class ServeTests : KitchenTest
{
    const string steak = "Table Items/Meat/Holder 1/Steak";

    [Fact]
    public void TheRightItemFillsItsSlotAWrongOneGoesBackAndAFullOrderIsPaid()
    {
        StartWithOrder();
        PutOnHighStove(steak);
        // The first order asks only for steak, so the tomato returns within 0.4 s and slot 0 stays
        // unfilled.
        Do("click Categories/Vegetables", "drag \"Table Items/Vegetables/Holder 1/Tomato\" \"Plates/Plate 1\"");
        Assert.True(Shown("Drag Layer/Tomato"));
        Do("wait 0.4");
        Assert.False(Shown("Drag Layer/Tomato"));
        Assert.False(Get<Plate>("Plates/Plate 1").platePlacedItem[0].isFilled);

        // The cooked steak snaps to slot 1's x and frees the pane. A frame later its ItemDrag is
        // removed, so it cannot be dragged again, and the counter reads 1.
        Do("wait 8.5", "drag \"Drag Layer/Steak\" \"Plates/Plate 1\"");
        GameObject served = Find("Plates/Plate 1/Steak");
        Assert.Equal(Find("Plates/Plate 1/Slot 1").transform.position.x, served.transform.position.x);
        Assert.False(PaneOf(1).isFilled);
        Do("wait 0.02");
        Assert.Null(served.GetComponent<ItemDrag>());
        Assert.Equal(1, game.getOrderCounter());
        Assert.Equal("1", TextOf("Customer Counter/Count"));

        // The customer arrives after 1 s and the order hides. The steak leaves 1.5 s later, and
        // 1.5 s after that 10 coins and 5 points are paid. The next order appears 1.5 s after the
        // payment.
        Do("wait 1");
        Assert.True(Shown("Customers/Customer 1"));
        Assert.False(Shown("Orders/Order 1"));
        Do("wait 1.5");
        Assert.False(Shown("Plates/Plate 1/Steak"));
        Do("wait 1.5");
        Assert.Equal(10, Coins);
        Assert.Equal("10", TextOf("Coins"));
        Assert.Equal(5, game.getScore());
        Do("wait 1.5");
        Assert.True(Get<Order>("Orders/Order 1").orderIsActive);
        Assert.Equal("Steak", TextOf("Orders/Order 1/Item 1/Name"));
    }

    [Fact]
    public void PlateUpgradesRaiseTheRewardAndScore()
    {
        // With plate tier 1 one order pays 12 coins and 12 points, against 10 and 5 without the
        // upgrade.
        PlayerPrefs.SetInt(ConstantScript.k_Upgrade1Plate, 1);
        StartWithOrder();
        Assert.Equal("plate tier 1", Sprite("Plates/Plate 1"));
        CompleteOrders(1);
        Do("wait 4");
        Assert.Equal(12, Coins);
        Assert.Equal(12, game.getScore());
    }

    [Fact]
    public void AnOrderOfSeveralItemsTakesEachInItsOwnSlotOnce()
    {
        PlayerPrefs.SetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 2);
        StartKitchen();
        // Setting the counter to k_Items1_Appear_Number allows two-item orders. The loop completes
        // orders until one of two items includes the tomato, and notes its slot.
        game.orderCounter = ConstantScript.k_Items1_Appear_Number;
        Plate plate = Get<Plate>("Plates/Plate 1");
        int tomatoSlot = -1;
        for (int tries = 0; tries < 40 && tomatoSlot < 0; tries++)
        {
            Do("wait 1.5");
            if (plate.numberOfItemsActive == 2 && plate.platePlacedItem[1].itemPlacedName == "0-1")
                tomatoSlot = 1;
            else if (plate.numberOfItemsActive == 2 && plate.platePlacedItem[0].itemPlacedName == "0-1")
                tomatoSlot = 0;
            else
                CompleteOrders(1);
        }

        // The tomato fills only its own slot and snaps to that slot's x. A second tomato is
        // refused: itemCount stays 1 and the order stays active.
        Do("click Categories/Vegetables", "drag \"Table Items/Vegetables/Holder 1/Tomato\" \"Plates/Plate 1\"");
        Assert.True(plate.platePlacedItem[tomatoSlot].isFilled);
        Assert.False(plate.platePlacedItem[1 - tomatoSlot].isFilled);
        Assert.Equal(Find("Plates/Plate 1/Slot " + (tomatoSlot + 1)).transform.position.x, Find("Plates/Plate 1/Tomato").transform.position.x);
        Assert.Equal(1, plate.itemCount);
        Do("drag \"Table Items/Vegetables/Holder 1/Tomato\" \"Plates/Plate 1\"", "wait 0.4");
        Assert.Equal(1, plate.itemCount);
        Assert.True(Get<Order>("Orders/Order 1").orderIsActive);

        // an unserved order leaves no name in a slot that the next, shorter order doesn't use
        for (int tries = 0; tries < 20 && plate.platePlacedItem[1].itemPlacedName == " "; tries++)
        {
            // Completed orders are repeated until slot 1 holds a name, so the shorter order below
            // has a name to clear.
            CompleteOrders(1);
            Do("wait 6");
        }
        // With the counter back at 0 the next order has one item, and slot 1 is reset to " ".
        game.orderCounter = 0;
        CompleteOrders(1);
        Do("wait 6");
        Assert.Equal(1, plate.numberOfItemsActive);
        Assert.Equal(" ", plate.platePlacedItem[1].itemPlacedName);
    }

    [Fact]
    public void ABurnedItemIsNotServed()
    {
        StartWithOrder();
        PutOnHighStove(steak);
        // After 18.5 s on high (about 8.2 s to cook plus about 10 s to burn) the steak is burned.
        // The plate refuses it, and it returns to the pane's item position on y.
        Do("wait 18.5");
        Assert.True(Get<TableItems>("Drag Layer/Steak").isBurn);
        Do("drag \"Drag Layer/Steak\" \"Plates/Plate 1\"", "wait 0.4");
        Assert.Equal(0, Get<Plate>("Plates/Plate 1").itemCount);
        Assert.Equal(Find("Stoves/Stove 1/Pane/Item Position").transform.position.y, Find("Drag Layer/Steak").transform.position.y);
    }

    [Fact]
    public void TrashingAStoveItemChargesCoinsAndFreesTheStove()
    {
        Coins = 100;
        StartWithOrder();
        PutOnHighStove(steak);
        // Trashing a stove item costs 10 with no upgrade: 100 becomes 90. It frees the pane at
        // once, and a new steak can go on.
        Do("wait 8.5", "drag \"Drag Layer/Steak\" Trash");
        Assert.Equal(90, Coins);
        Assert.Equal("-10", TextOf("Trash/Deduct"));
        Assert.Equal("90", TextOf("Coins"));
        Assert.False(PaneOf(1).isFilled);
        Do("wait 0.1");
        Assert.False(Shown("Drag Layer/Steak"));
        Do("drag \"" + steak + "\" \"Stoves/Stove 1/Pane\"");
        Assert.True(PaneOf(1).isFilled);
    }

    [Theory]
    [InlineData(ConstantScript_k_Trash_Upgraded1, 7)]
    [InlineData(ConstantScript_k_Trash_Upgraded2, 5)]
    public void TheTrashChargeFollowsTheUpgrade(string upgrade, int charge)
    {
        Coins = 100;
        PlayerPrefs.SetInt(upgrade, 1);
        StartWithOrder();
        PutOnHighStove(steak);
        Do("wait 8.5", "drag \"Drag Layer/Steak\" Trash");
        Assert.Equal(100 - charge, Coins);
    }

    /// <summary>
    /// PlayerPrefs keys saved by the theory rows before start.
    /// </summary>
    const string ConstantScript_k_Trash_Upgraded1 = "newTrashUpgraded1";
    const string ConstantScript_k_Trash_Upgraded2 = "newTrashUpgraded2";
}
