using UnityEngine;
using Xunit;

/// <summary>Starts the kitchen from the menu, as a person does, and cooks and serves through the player.</summary>
public abstract class KitchenTest : GameTest
{
    protected GameManager game;

    protected void StartKitchen()
    {
        Do("click Menu/Play", "wait 0.1");
        game = Get<GameManager>("Game");
    }

    /// <summary>Starts the kitchen and waits until plate 1 shows its first order.</summary>
    protected void StartWithOrder()
    {
        StartKitchen();
        Do("wait 1.5");
    }

    protected static string Stove(int number)
    {
        return "\"Stoves/Stove " + number + "\"";
    }

    protected Pane PaneOf(int number)
    {
        return Get<Pane>("Stoves/Stove " + number + "/Pane");
    }

    /// <summary>Turns stove 1 to high heat and drops the item on its pan.</summary>
    protected void PutOnHighStove(string item)
    {
        Do("tap \"Stoves/Stove 1/Controls\"", "tap \"Stoves/Stove 1/Controls\"", "wait 0.3");
        Do("drag \"" + item + "\" \"Stoves/Stove 1/Pane\"");
    }

    /// <summary>Waits until the order of plate n is shown, then completes it as if it were served.</summary>
    protected void CompleteOrders(int count, int plate = 0)
    {
        for (int i = 0; i < count; i++)
        {
            Order order = game.orderManager.orders[plate].GetComponent<Order>();
            for (int frames = 0; frames < 1000 && !order.orderIsActive; frames++)
                Engine.Step();
            Assert.True(order.orderIsActive);
            game.doAutoCompleteOrder(plate);
            for (int frames = 0; frames < 1000 && order.orderIsActive; frames++)
                Engine.Step();
        }
    }

    /// <summary>Seeds Random so that the game's next Random.Range(0, 2) gives the value.</summary>
    protected static void NextCoinFlip(int value)
    {
        for (int seed = 0; ; seed++)
        {
            UnityEngine.Random.InitState(seed);
            if (UnityEngine.Random.Range(0, 2) == value)
            {
                UnityEngine.Random.InitState(seed);
                return;
            }
        }
    }
}
