/*
 * Holds shared PlayerPrefs key strings and tuning numbers as public static fields, plus one helper
 * that stores the coin total. None of the fields are readonly or const, so any code can change
 * them at runtime and every reader then sees the new value.
 */
using UnityEngine;

public class ConstantScript {


    public static string k_Order_1_Reward = "Order1Reward";
    public static string k_Order_2_Reward = "Order2Reward";
    public static string k_Order_3_Reward = "Order3Reward";
    public static string k_Order_4_Reward = "Order4Reward";

    /// <summary>
    /// The plate thresholds rise in steps of 10.
    /// </summary>
    public static int k_Plate2_Appear_Number = 10;
    public static int k_Plate3_Appear_Number = 20;
    public static int k_Plate4_Appear_Number = 30;

    public static int k_Items1_Appear_Number = 10;
    public static int k_Items2_Appear_Number = 20;


    public static int k_Time_For_Next_Order = 60;

    /// <summary>
    /// Keeps the same string as k_High_Score below, so both names read and write a single stored
    /// value.
    /// </summary>
    public static string k_Highiest_Score = "HighiestScore";
    public static string k_Total_Coins = "TotalCoins";

    public static string k_High_Score = "HighiestScore";

    /// <summary>
    /// The Low value is the larger number (8) and the High value the smaller (4), so use these by
    /// their values.
    /// </summary>
    public static int k_Cooking_Time_Off = 1000000;
    public static int k_Cooking_Time_Low = 8;
    public static int k_Cooking_Time_High = 4;

    /// <summary>
    /// These are whole-coin amounts, and the trash amount is twice the sauce amount.
    /// </summary>
    public static int k_Sauce_Deduct_Coins = 5;
    public static int k_Trash_Deduct_Coins = 10;

    /// <summary>
    /// This is a float, unlike the int timings around it.
    /// </summary>
    public static float k_Glass_Fillinf_Time = 6;

    public static string k_Stove_1_Item_Name = "Stove 1 Item";
    public static string k_Stove_2_Item_Name = "Stove 2 Item";
    public static string k_Stove_3_Item_Name = "Stove 3 Item";
    public static string k_Stove_4_Item_Name = "Stove 4 Item";


    public static string k_UnlockItemKeys = "unlockItemKeys";
    public static string k_IndexOfOrderArrayForUnlockItems = "IndexOfOrderArrayForUnlockItems";
    public static string k_Upgrade1Plate = "upgrade1Plate";
    public static string k_Upgrade2Plate = "upgrade2Plate";

    /// <summary>
    /// The sauce order numbers 4, 9 and 14 are spaced five apart.
    /// </summary>
    public static int k_Sauce1_Appearace_Order_Number = 4;
    public static int k_Sauce2_Appearace_Order_Number = 9;
    public static int k_Sauce3_Appearace_Order_Number = 14;



    public static int k_Reward = 10;
    public static int k_Score = 5;

    /// <summary>
    /// CategorySelection.Start reads this key with a default of 1, meaning sound is on.
    /// </summary>
    public static string k_Sound_Setting = "SoundSettings";
    public static string k_Music_Setting = "MusicSettings";

    public static string k_UnlockAll = "unlockAll";
    public static string k_RemoveAds = "removeAds";
    public static string k_Trash_Upgraded1 = "newTrashUpgraded1";
    public static string k_Trash_Upgraded2 = "newTrashUpgraded2";
    public static string k_Upgrade_Order_To_Image = "upGradeOrderToImages";
    public static string k_callingAds = "callingAds";

    public static string k_tap_Pane = "tapOnPane";
    public static string k_move_To_Pane_For_Meat = "MoveToPaneForMeat";
    public static string k_move_To_Trash = "MoveToTrash";

    public static string k_pane_Item_Move_To_Plate = "PaneItemMoveToPane";
    public static string k_move_Vegitable_To_Plate = "MoveVegitableToPlate";
    /// <summary>
    /// While this key reads 0, its default, choosing the vegetable category can advance the
    /// tutorial in CategorySelection.
    /// </summary>
    public static string k_tap_OnVegi_Category = "TapOnVegitableCategory";

    public static string k_move_SeaFood_To_Pane = "MoveSeaFoodToPane";
    /// <summary>
    /// This key gates the seafood tutorial step in CategorySelection in the same way.
    /// </summary>
    public static string k_tap_On_SeaFood_Category = "TapOnSeaFoodCategory";

    public static string k_tap_On_Pane_For_Unlock = "TapOnPaneForUnlock";
    public static string k_tap_On_Sauce_For_Pour = "TapOnSauceForPour";

    public static string k_tap_On_ColdDrink_For_Serve = "TapOnColdDrinkForServe";


    /// <summary>
    /// Overwrites the stored total rather than adding to it, so callers must pass the full new
    /// total. This method does not call PlayerPrefs.Save.
    /// </summary>
    public static void CollectionOfCoins(int Coins) {
        PlayerPrefs.SetInt(k_Total_Coins, Coins);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
