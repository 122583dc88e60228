/*
 * Tests how a round progresses: extra plates open at 10, 20 and 30 orders, the time between orders
 * shrinks as orders are served, the countdown alone opens plates and ends the game, and the
 * game-over screen shows its counts. Orders are completed with CompleteOrders. A 4 s wait covers
 * the delay before the last served order pays, the same delay seen in ServeTests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ProgressTests : KitchenTest
{
    [Fact]
    public void PlatesTwoToFourOpenAtTenTwentyAndThirtyOrdersWithAchievements()
    {
        StartWithOrder();
        // After 9 orders plate 2 is still closed. The 10th opens it and unlocks achievement_1.
        CompleteOrders(9);
        Do("wait 4");
        Assert.False(Shown("Plates/Plate 2"));
        Printed();
        CompleteOrders(1);
        Assert.True(Shown("Plates/Plate 2"));
        Assert.Contains("Achievement unlocked: achievement_1", Printed());
        Do("wait 1.5");
        Assert.True(Get<Order>("Orders/Order 2").orderIsActive);
        // The 20th order opens plate 3 and the 30th opens plate 4; unlockOrder4 is false
        // afterwards.
        CompleteOrders(10);
        Assert.True(Shown("Plates/Plate 3"));
        Assert.False(Shown("Plates/Plate 4"));
        CompleteOrders(10);
        Assert.True(Shown("Plates/Plate 4"));
        Assert.False(game.unlockOrder4);
    }

    [Fact]
    public void TheOrderTimeShortensEveryFiveOrdersThenEveryThreeUnderThirtySeconds()
    {
        StartWithOrder();
        // After 4 orders the time is still 60, and the 5th order cuts it to 59.
        CompleteOrders(4);
        Assert.Equal(60, game.timeForNextOrder);
        CompleteOrders(1);
        Assert.Equal(59, game.timeForNextOrder);
        Assert.Equal("59", TextOf("Next Order Time/Time"));
        // From 30 s the cut comes every 3 orders: order 6 gives 29, orders 7 and 8 keep 29, and
        // order 9 gives 28.
        game.timeForNextOrder = 30;
        CompleteOrders(1);
        Assert.Equal(29, game.timeForNextOrder);
        CompleteOrders(2);
        Assert.Equal(29, game.timeForNextOrder);
        CompleteOrders(1);
        Assert.Equal(28, game.timeForNextOrder);
        CompleteOrders(2);
        // At 2 s the 12th order leaves the time at 2.
        game.timeForNextOrder = 2;
        CompleteOrders(1);
        Assert.Equal(2, game.timeForNextOrder);
    }

    [Fact]
    public void TheOrderTimerOpensTheNextPlateAndFinallyEndsTheGame()
    {
        StartWithOrder();
        // Unserved, plate 2 opens between 58.5 s and 59.5 s after Play, and the countdown resets
        // to 60.
        Do("wait 57");
        Assert.False(Shown("Plates/Plate 2"));
        Do("wait 1");
        Assert.True(Shown("Plates/Plate 2"));
        Assert.Equal("60", TextOf("Next Order Time/Time"));
        Do("wait 1.5");
        Assert.True(Get<Order>("Orders/Order 2").orderIsActive);
        // Two more countdowns open up to plate 4. A further 60 s ends the game and stops the
        // game's audio.
        Do("wait 120");
        Assert.True(Shown("Plates/Plate 4"));
        Assert.False(Shown("Game Over"));
        Do("wait 60");
        Assert.True(Shown("Game Over"));
        Assert.False(Get<AudioSource>("Game").isPlaying);
    }

    [Fact]
    public void GameOverCountsTheRoundSubmitsTheScoreAndOffersHomePlayAndLeaderboard()
    {
        // Three orders at 10 coins and 5 points each take 40 coins to 70 and the score to 15.
        // timeOver submits 15, shows an ad at placement 2 and pauses time.
        Coins = 40;
        StartWithOrder();
        CompleteOrders(3);
        Do("wait 4");
        Printed();
        game.timeOver();
        Do("wait 1.5");
        string printed = Printed();
        Assert.Contains("Score 15 submitted to leaderboard_kill_board", printed);
        Assert.Contains("Ad shown at placement 2", printed);
        Assert.Equal("70", TextOf("Game Over/Panel/Counts/Coins/Value"));
        Assert.Equal("3", TextOf("Game Over/Panel/Counts/Orders/Value"));
        Assert.Equal("15", TextOf("Game Over/Panel/Counts/Score/Value"));
        Assert.Equal(0, Time.timeScale);

        Do("click \"Game Over/Panel/Leaderboard\"");
        Assert.Contains("Leaderboard leaderboard_kill_board: best score 15", Printed());
        // Play Again sets timeScale back to 1 and reloads the kitchen with a score of 0. Home from
        // a second game over returns to the menu.
        Do("click \"Game Over/Panel/Play Again\"");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Play Scene", Engine.sceneName);
        Assert.Equal(0, Get<ScoreManagement>("Game").getScore());
        Get<GameManager>("Game").timeOver();
        Do("wait 1.5", "click \"Game Over/Panel/Home\"");
        Assert.Equal("Main Menu", Engine.sceneName);
    }
}
