/*
 * Tests how orders are generated: the unlock index that grows with served orders and is saved,
 * order size by number of orders done, the first tutorial order, picture orders, the vegetable
 * hint and the cola dispenser. Several tests save k_IndexOfOrderArrayForUnlockItems before start
 * so that more items begin unlocked. Loops then complete orders through KitchenTest.CompleteOrders
 * until plate 1 asks for a wanted item name. Each loop has a try limit, so a missing order ends in
 * a failed assert rather than a hang.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OrderTests : KitchenTest
{
    [Fact]
    public void ItemsUnlockAsOrdersAddUpAndTheIndexSurvivesAReturnToTheMenu()
    {
        StartWithOrder();
        OrderGenerateAlgorithm orders = Get<OrderGenerateAlgorithm>("Game");
        // One item is unlocked at start. Two served orders, plus 4 s for the last one to finish,
        // raise the index to 2 and save it.
        Assert.Equal(1, orders.unlockedItemsArrayIndex);
        CompleteOrders(2);
        Do("wait 4");
        Assert.Equal(2, orders.unlockedItemsArrayIndex);
        Assert.Equal(2, PlayerPrefs.GetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 0));
        // The new tomato stays locked until its category is opened, which plays its reveal.
        Assert.False(Get<TableItems>("Table Items/Vegetables/Holder 1/Tomato").isUnlocked);
        Do("click Categories/Vegetables");
        Assert.True(Shown("Table Items/Vegetables/Holder 1/Reveal"));

        // After going back to the menu and pressing Play again, the index is read back as 2.
        // getValueOfItemUnlockOrdersArray then returns 4.
        SceneManager.LoadScene("Main Menu");
        Do("wait 0.1", "click Menu/Play", "wait 1.5");
        orders = Get<OrderGenerateAlgorithm>("Game");
        Assert.Equal(2, orders.unlockedItemsArrayIndex);
        Assert.Equal(4, orders.getValueOfItemUnlockOrdersArray());
    }

    [Fact]
    public void OrdersHoldOneToThreeDifferentUnlockedItemsByOrdersDone()
    {
        // An index of 6 unlocks the first six entries of items, so every ordered item must come
        // from that range.
        PlayerPrefs.SetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 6);
        StartKitchen();
        OrderGenerateAlgorithm orders = Get<OrderGenerateAlgorithm>("Game");
        List<GameObject> unlocked = new List<GameObject>(orders.items).GetRange(0, 6);
        // The largest size follows the orders done: 0 and 9 give 1, 10 and 19 give 2, and 20 gives
        // 3. Each count draws 60 orders.
        foreach (int done in new[] { 0, 9, 10, 19, 20 })
        {
            game.orderCounter = done;
            int most = done >= 20 ? 3 : done >= 10 ? 2 : 1;
            HashSet<int> sizes = new HashSet<int>();
            for (int i = 0; i < 60; i++)
            {
                GameObject[] order = orders.generateOrder();
                sizes.Add(order.Length);
                // Turning an order into a set must not shrink it, so no item repeats within one
                // order.
                Assert.Equal(order.Length, new HashSet<GameObject>(order).Count);
                Assert.All(order, item => Assert.Contains(item, unlocked));
            }
            // Sizes range over 1 to most, so having exactly most distinct sizes, one of them most,
            // shows that every size appeared.
            Assert.Equal(most, sizes.Count);
            Assert.Contains(most, sizes);
        }
    }

    [Fact]
    public void TheFirstOrderIsTheTutorialMeatAndNothingUnlocksPastTheLastItem()
    {
        StartWithOrder();
        OrderGenerateAlgorithm orders = Get<OrderGenerateAlgorithm>("Game");
        // The first entry of items is a meat, and plate 1's first order is that item, "0-0".
        Assert.True(orders.items[0].transform.GetChild(0).GetComponent<TableItems>().isMeat);
        Assert.Equal("0-0", Get<Plate>("Plates/Plate 1").platePlacedItem[0].itemPlacedName);
        // With the index at the length of items there is nothing left to unlock, and the threshold
        // returns int.MaxValue.
        orders.unlockedItemsArrayIndex = orders.items.Length;
        Assert.Equal(int.MaxValue, orders.getValueOfItemUnlockOrdersArray());
    }

    [Fact]
    public void OrdersShowPicturesOnceUpgradedToImages()
    {
        // With the image upgrade saved, each order item shows a picture instead of its name.
        PlayerPrefs.SetInt(ConstantScript.k_Upgrade_Order_To_Image, 1);
        StartWithOrder();
        Assert.True(Shown("Orders/Order 1/Item 1/Picture"));
        Assert.Equal("Steak picture", Sprite("Orders/Order 1/Item 1/Picture"));
        Assert.False(Shown("Orders/Order 1/Item 1/Name"));
    }

    [Fact]
    public void TheVegetableHintShowsForTheFirstOrderHoldingAVegetable()
    {
        // Index 2 makes the tomato available for orders. Both flags are saved before start.
        PlayerPrefs.SetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 2);
        PlayerPrefs.SetInt(ConstantScript.k_tap_Pane, 1);
        StartKitchen();
        Plate plate = Get<Plate>("Plates/Plate 1");
        // Orders are completed until slot 0 of plate 1 asks for "0-1", the tomato used below,
        // within 20 tries. The hand must stay hidden until then.
        for (int tries = 0; tries < 20 && plate.platePlacedItem[0].itemPlacedName != "0-1"; tries++)
        {
            Do("wait 1.5");
            Assert.False(Shown("Hand"));
            if (plate.platePlacedItem[0].itemPlacedName != "0-1")
                CompleteOrders(1);
        }
        // The hint hand appears and lines up with the Vegetables category on x.
        Assert.True(Shown("Hand"));
        Assert.Equal(Find("Categories/Vegetables").transform.position.x, Find("Hand").transform.position.x);

        // Each hint step saves its own flag: opening Vegetables saves one and dropping the tomato
        // on the plate saves the next. Afterwards the hand hides.
        Do("click Categories/Vegetables");
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_tap_OnVegi_Category, 0));
        Do("drag \"Table Items/Vegetables/Holder 1/Tomato\" \"Plates/Plate 1\"");
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_move_Vegitable_To_Plate, 0));
        Assert.False(Shown("Hand"));
    }

    [Fact]
    public void ColdDrinksFillAreServedAndRefill()
    {
        // Index 4 makes the cola part of the game. The glass cannot be dragged until it is filled.
        PlayerPrefs.SetInt(ConstantScript.k_IndexOfOrderArrayForUnlockItems, 4);
        StartKitchen();
        const string dispencer = "Dispencers/Cola Dispencer";
        const string glass = dispencer + "/Glass Holder/Item";
        Assert.True(Shown(glass));
        Assert.False(Get<ItemDrag>(glass).isMovable);
        Do("wait 1.05");
        Assert.True(Shown(dispencer + "/Stream"));
        // Two sprites read 0.1 s apart differ, so the stream is animated. After about 1.05 s the
        // fill bar is between 0.15 and 0.2.
        Assert.Equal(2, new HashSet<string> { Sprite(dispencer + "/Stream"), SpriteAfter(0.1f, dispencer + "/Stream") }.Count);
        Assert.InRange(Get<UnityEngine.UI.Image>(dispencer + "/Fill Bar").fillAmount, 0.15f, 0.2f);
        Do("wait 5");
        // Once it is full, the glass becomes draggable, and the stream stops within 0.2 s.
        Assert.True(Get<Dispencer>(dispencer).isGlassFilled);
        Assert.True(Get<ItemDrag>(glass).isMovable);
        Do("wait 0.2");
        Assert.False(Shown(dispencer + "/Stream"));

        Plate plate = Get<Plate>("Plates/Plate 1");
        // Orders are completed until plate 1 asks for "0-3", the cola, within 30 tries.
        for (int tries = 0; tries < 30 && plate.platePlacedItem[0].itemPlacedName != "0-3"; tries++)
        {
            Do("wait 1.5");
            if (plate.platePlacedItem[0].itemPlacedName != "0-3")
                CompleteOrders(1);
        }
        Assert.True(Shown("Hand"));
        // Serving the glass saves its hint flag, empties the dispenser and starts the refill. It
        // is full again within 6.1 s.
        Do("drag \"" + glass + "\" \"Plates/Plate 1\"");
        Assert.True(Shown("Plates/Plate 1/Item"));
        Assert.Equal(1, PlayerPrefs.GetInt(ConstantScript.k_tap_On_ColdDrink_For_Serve, 0));
        Assert.False(Get<Dispencer>(dispencer).isGlassFilled);
        Assert.False(Get<ItemDrag>(glass).isMovable);
        Assert.True(Shown(dispencer + "/Stream"));
        Do("wait 6.1");
        Assert.True(Get<Dispencer>(dispencer).isGlassFilled);
    }

    string SpriteAfter(float seconds, string path)
    {
        // The invariant culture writes 0.1 as "0.1" even in cultures that use a decimal comma.
        Do("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
        return Sprite(path);
    }
}
