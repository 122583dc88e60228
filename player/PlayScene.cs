/*
 * Builds the kitchen scene in code. One Game root carries GameManager and its helper scripts.
 * Every other part is made as its own root or child and handed to GameManager or to one of its
 * managers: the trash, the table items and sauces, the drink dispensers, the stoves with their
 * unlock dialogues, and the plates, orders, customers, coins, timers, tutorial hand and game over
 * panel. Build runs top to bottom because later parts need earlier ones: items need the camera,
 * drag layer, overlay and trash; the order list needs every holder; the tutorial needs holders,
 * pans, plates and dispensers. Item, Stove, Plate and Order each make one repeated unit, creating
 * children in a fixed order. Static tables give the names, the stove prices and the unlock order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// The "Play Scene" (the kitchen): the objects, tags, colliders, inspector values, clips and
/// animation events that the kitchen scripts read. Object shapes follow the scripts' GetChild
/// indices; positions keep items, pans, plates, glasses and the trash apart until dragged.
/// </summary>
static class PlayScene
{
    /// <summary>
    /// Category names are indexed by category number, which is also the categoryTag given to that
    /// category's items.
    /// </summary>
    static readonly string[] categoryNames = { "Meat", "Vegetables", "Sea Food" };
    /// <summary>
    /// Each category lists six item names in holder order, so itemNames[c][i] names the item of
    /// holder i + 1.
    /// </summary>
    static readonly string[][] itemNames =
    {
        new[] { "Steak", "Sausage", "Chicken", "Ribs", "Burger", "Kebab" },
        new[] { "Tomato", "Lettuce", "Onion", "Pepper", "Carrot", "Cucumber" },
        new[] { "Fish", "Shrimp", "Squid", "Crab", "Lobster", "Salmon" },
    };
    /// <summary>
    /// Sauces get categoryTag 4 and drinks 3, after the three food categories.
    /// </summary>
    static readonly string[] sauceNames = { "Lemon", "Ketchup", "Mustard" };
    static readonly string[] drinkNames = { "Cola", "Orange Juice" };
    /// <summary>
    /// stovePrices[n] is the price of stove n + 2: stove 2 costs 100 and stove 4 costs 300.
    /// </summary>
    static readonly int[] stovePrices = { 100, 200, 300 };

    // the orderable items in unlock order: (category, item); category 3 is the drinks
    static readonly int[][] unlockOrder =
    {
        new[] { 0, 0 }, new[] { 1, 0 }, new[] { 2, 0 }, new[] { 3, 0 }, new[] { 0, 1 }, new[] { 1, 1 }, new[] { 2, 1 },
        new[] { 0, 2 }, new[] { 3, 1 }, new[] { 1, 2 }, new[] { 2, 2 }, new[] { 0, 3 }, new[] { 1, 3 }, new[] { 2, 3 },
        new[] { 0, 4 }, new[] { 1, 4 }, new[] { 2, 4 }, new[] { 0, 5 }, new[] { 1, 5 }, new[] { 2, 5 },
    };

    public static void Build()
    {
        // The camera comes first because every table item's ItemDrag is given it.
        GameObject cameraObject = Make("Main Camera", null, 640, 360);
        Camera camera = cameraObject.AddComponent<Camera>();

        GameObject game = Make("Game");
        // GameManager and its helper scripts share the Game object, and their cross references are
        // set by hand below.
        GameManager gameManager = game.AddComponent<GameManager>();
        Totorial totorial = game.AddComponent<Totorial>();
        IsThingsUnLocked isThingsUnLocked = game.AddComponent<IsThingsUnLocked>();
        game.AddComponent<JsonDataHandler>();
        OrderGenerateAlgorithm orderGenerateAlgorithm = game.AddComponent<OrderGenerateAlgorithm>();
        RewardManagment rewardManagment = game.AddComponent<RewardManagment>();
        ScoreManagement scoreManagement = game.AddComponent<ScoreManagement>();
        // One Dumy object under Game is handed to the dispensers, stove controls, pans and the
        // tutorial.
        GameObject dumy = Make("Dumy", game, 640, 360);
        gameManager.camera = camera;
        gameManager.gamePlaySoundSource = Speaker(game, "kitchen music");
        gameManager.gamePlaySound = Sound("kitchen music");
        gameManager.levelFailSound = Sound("level fail");
        gameManager.totorial = totorial;
        gameManager.isThingUnLocked = isThingsUnLocked;
        gameManager.orderGenerateAlgorithm = orderGenerateAlgorithm;
        gameManager.rewardManagment = rewardManagment;
        gameManager.scoreManagment = scoreManagement;
        isThingsUnLocked.gameManager = gameManager;
        orderGenerateAlgorithm.gameManager = gameManager;

        // The coins label is a root at the top left and starts empty.
        rewardManagment.coinsText = Label(Make("Coins", null, 60, 690), "");
        GameObject sauceDeduct = Make("Sauce Deduct", null, 640, 360);
        Label(sauceDeduct, "");
        Clips(sauceDeduct, "Sauce deduct anim", 1f);
        // The algorithm gets the whole Sauce Deduct object, with its label and 1 s clip, not just
        // the Text.
        orderGenerateAlgorithm.deductCoinsText = sauceDeduct;

        GameObject dragLayer = Make("Drag Layer");
        // The overlay waits off screen at (-500, -500) with a disabled image that has no sprite
        // yet; every ItemDrag shares it and the drag layer.
        GameObject overlay = Make("Item Overlay", null, -500, -500);
        Picture(overlay, null, false);

        // The trash is a root at (1100, 150) with a 100 by 100 box and a Deduct label child.
        GameObject trashObject = Make("Trash", null, 1100, 150);
        Trash trash = trashObject.AddComponent<Trash>();
        Picture(trashObject, "trash");
        Box(trashObject, 100, 100);
        GameObject trashDeduct = Make("Deduct", trashObject, 1100, 210);
        Label(trashDeduct, "");
        Clips(trashDeduct, "Trash deduct anim", 1f);
        trash.gameManager = gameManager;
        // The three open and closed sprite pairs match the three trash sprites held by the shop's
        // trash upgrade.
        trash.trashOpen = Art("trash open");
        trash.trashClose = Art("trash");
        trash.trashOpenNew1 = Art("trash tier 1 open");
        trash.trashCloseNew1 = Art("trash tier 1");
        trash.trashOpenNew2 = Art("trash tier 2 open");
        trash.trashCloseNew2 = Art("trash tier 2");
        trash.trashSound = Sound("trash");
        trash.trashSoundSounrce = Speaker(trashObject);
        gameManager.trash = trash;

        // Table Items: three categories of six holders (child 0 the item, child 2 its reveal), then the sauces
        GameObject table = Make("Table Items");
        TableManager tableManager = table.AddComponent<TableManager>();
        CategorySelection categorySelection = table.AddComponent<CategorySelection>();
        tableManager.gameManager = gameManager;
        categorySelection.gameManager = gameManager;
        categorySelection.itemSelectionSound = Sound("item selection");
        categorySelection.itemSelectionSoundSounrce = Speaker(table);
        categorySelection.categories = new GameObject[3];
        gameManager.tableManager = tableManager;
        // holders has four rows: the three food categories, and in row 3 the two glass holders
        // filled by the dispenser loop; sauces stay out of it.
        GameObject[][] holders = new GameObject[4][];
        for (int category = 0; category < 3; category++)
        {
            // Only Meat starts active, both as an object and through ActiveCategory.isActive; the
            // other two start hidden at the same spot.
            GameObject categoryObject = Make(categoryNames[category], table, 325, 120, category == 0);
            categoryObject.AddComponent<ActiveCategory>().isActive = category == 0;
            categorySelection.categories[category] = categoryObject;
            holders[category] = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                // Holders sit 90 apart from x 100, so holder 6 is at 550.
                float x = 100 + i * 90;
                GameObject holder = Make("Holder " + (i + 1), categoryObject, x, 120);
                // Item, Shadow and Reveal are made in that order so the item is child 0 and Reveal
                // child 2 of the holder.
                GameObject item = Make(itemNames[category][i], holder, x, 120);
                TableItems tableItems = Item(item, holder, itemNames[category][i], i, category, dragLayer, overlay, trashObject, camera);
                // Vegetables start with isCook set and isCookable clear; meat and sea food are the
                // reverse.
                tableItems.isMeat = category == 0;
                tableItems.isVegitable = category == 1;
                tableItems.isSeaFood = category == 2;
                tableItems.isCookable = category != 1;
                tableItems.isCook = category == 1;
                // Each item gets four 0.5 s clips named Stove 1 to Stove 4.
                Animation cooked = item.AddComponent<Animation>();
                for (int stove = 1; stove <= 4; stove++)
                    Clip(cooked, "Stove " + stove, 0.5f);
                Picture(Make("Shadow", holder, x, 110), "shadow");
                // Reveal starts inactive, with a sparkle and a 1 s clip.
                GameObject reveal = Make("Reveal", holder, x, 120, false);
                Picture(reveal, "sparkle");
                Clips(reveal, "Reveal anim", 1f);
                holders[category][i] = holder;
            }
        }
        GameObject sauces = Make("Sauces", table, 790, 120);
        GameObject[] sauceHolders = new GameObject[3];
        for (int sauce = 0; sauce < 3; sauce++)
        {
            // Sauce holders sit at x 700, 790 and 880, each named for its sauce, with the sauce
            // item under it as Item; each sauce takes its index as tag and category 4.
            float x = 700 + sauce * 90;
            sauceHolders[sauce] = Make(sauceNames[sauce], sauces, x, 120);
            GameObject item = Make("Item", sauceHolders[sauce], x, 120);
            TableItems tableItems = Item(item, sauceHolders[sauce], sauceNames[sauce], sauce, 4, dragLayer, overlay, trashObject, camera);
            tableItems.isSauce = true;
            // The four pour frames replace the three flip frames that Item set on animationImages.
            tableItems.animationImages = Arts(sauceNames[sauce] + " 1", sauceNames[sauce] + " 2", sauceNames[sauce] + " 3", sauceNames[sauce] + " 4");
            Animation pour = item.AddComponent<Animation>();
            // Pouring has four 1 s clips, Stove 1 sauce to Stove 4 sauce.
            for (int stove = 1; stove <= 4; stove++)
                Clip(pour, "Stove " + stove + " sauce", 1f);
        }
        // Only the vegetables and sea food buttons are kept, for the tutorial below.
        GameObject categoryButtons = Make("Categories");
        Button("Meat", categoryButtons, 100, 40, categorySelection.SeletCat1);
        GameObject vegetablesButton = Button("Vegetables", categoryButtons, 220, 40, categorySelection.SeletCat2);
        GameObject seaFoodButton = Button("Sea Food", categoryButtons, 340, 40, categorySelection.SeletCat3);

        // drinks: child 0 the glass holder (its child 0 the glass), 1 the fill bar, 2 the stream
        GameObject dispencersObject = Make("Dispencers");
        DispencerManager dispencerManager = dispencersObject.AddComponent<DispencerManager>();
        dispencerManager.gameManager = gameManager;
        dispencerManager.dispencers = new GameObject[2];
        dispencerManager.glasses = new GameObject[2];
        gameManager.dispencerManager = dispencerManager;
        holders[3] = new GameObject[2];
        for (int drink = 0; drink < 2; drink++)
        {
            float x = 1000 + drink * 120;
            // The dispenser, its glass holder and the glass all carry the drink index through
            // Tagged, and the dispenser's children are made in the order the comment above gives.
            GameObject dispencerObject = Tagged(Make(drinkNames[drink] + " Dispencer", dispencersObject, x, 440), drink);
            Dispencer dispencer = dispencerObject.AddComponent<Dispencer>();
            Picture(dispencerObject, "dispencer");
            dispencer.dispencerManager = dispencerManager;
            dispencer.dumy = dumy;
            dispencer.drinkSoundClip = Sound("pouring");
            dispencer.drinkSoundSource = Speaker(dispencerObject);
            // The glass holder starts inactive; the glass under it keeps the name Item.
            GameObject holder = Tagged(Make("Glass Holder", dispencerObject, x, 360, false), drink);
            GameObject glass = Tagged(Make("Item", holder, x, 360), drink);
            // Glasses take their drink index as tag and category 3, matching row 3 of holders.
            TableItems tableItems = Item(glass, holder, drinkNames[drink], drink, 3, dragLayer, overlay, trashObject, camera);
            tableItems.isColdDrink = true;
            tableItems.isDispencerItem = true;
            tableItems.isCook = true;
            GameObject fillBar = Make("Fill Bar", dispencerObject, x + 40, 440, false);
            // The fill bar starts empty at fill 0; once it is shown, Show reports it as 0% full.
            Picture(fillBar, "fill bar").fillAmount = 0;
            GameObject stream = Make("Stream", dispencerObject, x, 400, false);
            Picture(stream, "stream 1");
            // The stream's two frames are handed to PouringImages.
            stream.AddComponent<PouringImages>().images = Arts("stream 1", "stream 2");
            dispencerManager.dispencers[drink] = dispencerObject;
            dispencerManager.glasses[drink] = glass;
            holders[3][drink] = holder;
        }
        orderGenerateAlgorithm.items = new GameObject[unlockOrder.Length];
        // Each unlockOrder pair indexes holders, so the list holds holders rather than items:
        // items[0] is the Steak holder, items[3] the Cola glass holder and {3, 1} the Orange Juice
        // one. The 20 pairs name every one of the 18 table items and both drinks once; sauces are
        // not included.
        for (int i = 0; i < unlockOrder.Length; i++)
            orderGenerateAlgorithm.items[i] = holders[unlockOrder[i][0]][unlockOrder[i][1]];

        GameObject stovesObject = Make("Stoves");
        StoveManager stoveManager = stovesObject.AddComponent<StoveManager>();
        stoveManager.gameManager = gameManager;
        stoveManager.stoves = new GameObject[4];
        gameManager.stoveManager = stoveManager;
        GameObject dialoguesObject = Make("Stove Dialogues", null, 640, 360);
        UnlockStoves unlockStoves = dialoguesObject.AddComponent<UnlockStoves>();
        // Each Stove call returns its pan, and panes later gives the tutorial its stove positions.
        GameObject[] panes = new GameObject[4];
        for (int stove = 0; stove < 4; stove++)
            panes[stove] = Stove(stove, stoveManager, unlockStoves, dumy);

        // stove dialogues: one per locked stove with buy and cancel, and the not-enough-coins warning
        unlockStoves.gameManager = gameManager;
        // UnlockStoves gets the same array that the dialogue labels read.
        unlockStoves.pricesOfStoves = stovePrices;
        unlockStoves.buttonSound = Sound("button");
        unlockStoves.buttonSource = Speaker(dialoguesObject);
        unlockStoves.stovesDialogue = new GameObject[3];
        for (int n = 0; n < 3; n++)
        {
            // number copies n for the Buy lambda; a for loop shares one variable across
            // iterations, so without the copy every Buy would see 3.
            int number = n;
            GameObject dialogue = Make("Stove " + (n + 2) + " Dialogue", dialoguesObject, 640, 360, false);
            // Dialogue n is for stove n + 2: n = 1 reads "Unlock stove 3 for 200 coins".
            Label(Make("Price", dialogue, 640, 400), "Unlock stove " + (n + 2) + " for " + stovePrices[n] + " coins");
            // Buy is given three actions in order: unlock that stove, hide its dialogue, then
            // clickOnCrossButton; Cancel skips the unlock.
            Button("Buy", dialogue, 560, 300, () => unlockStoves.doUnLockStove(number), () => dialogue.SetActive(false), unlockStoves.clickOnCrossButton);
            Button("Cancel", dialogue, 720, 300, () => dialogue.SetActive(false), unlockStoves.clickOnCrossButton);
            unlockStoves.stovesDialogue[n] = dialogue;
        }
        // The warning is a hidden child of the same root, with one Close button.
        GameObject warning = Make("Not Enough Coins", dialoguesObject, 640, 360, false);
        Label(Make("Message", warning, 640, 400), "Not enough coins");
        Button("Close", warning, 640, 300, unlockStoves.clickOnCrossButton);
        unlockStoves.coinsEnoughDialogue = warning;

        GameObject platesObject = Make("Plates");
        PlateManager plateManager = platesObject.AddComponent<PlateManager>();
        plateManager.gameManager = gameManager;
        plateManager.plates = new GameObject[4];
        gameManager.plateManager = plateManager;
        GameObject ordersObject = Make("Orders");
        OrderManager orderManager = ordersObject.AddComponent<OrderManager>();
        orderManager.gameManager = gameManager;
        orderManager.orders = new GameObject[4];
        gameManager.orderManager = orderManager;
        GameObject customersObject = Make("Customers");
        CustomerManager customerManager = customersObject.AddComponent<CustomerManager>();
        customerManager.gameManager = gameManager;
        customerManager.customers = new GameObject[4];
        gameManager.customerManager = customerManager;
        GameObject coinsObject = Make("Coin Animations");
        CoinsAnimationManager coinsAnimationManager = coinsObject.AddComponent<CoinsAnimationManager>();
        coinsAnimationManager.gameManager = gameManager;
        coinsAnimationManager.coins = new GameObject[4];
        gameManager.coinsAnimationManager = coinsAnimationManager;
        // The managers' arrays of four are filled in this loop, with one plate, order, customer
        // and coins object per column.
        for (int n = 0; n < 4; n++)
        {
            // Columns sit at x 150, 370, 590 and 810, the same as the stoves, so the plate, order,
            // customer and coins of column n line up with stove n + 1.
            float x = 150 + n * 220;
            plateManager.plates[n] = Plate(n, x, plateManager);
            orderManager.orders[n] = Order(n, x, orderManager);

            // Customers start hidden at y 700, tagged with their column.
            GameObject customer = Tagged(Make("Customer " + (n + 1), customersObject, x, 700, false), n);
            CustomerAppearDisappear appearance = customer.AddComponent<CustomerAppearDisappear>();
            Picture(customer, "customer " + (n + 1));
            // The appear clip raises CustomerAppeard and the disappear clip raises collectCoins,
            // each at its 1 s end.
            Animation walk = Clips(customer, customer.name + " anim", 1f, 1f, "CustomerAppeard");
            Clip(walk, customer.name + " dis appear", 1f, 1f, "collectCoins");
            appearance.customerManager = customerManager;
            appearance.voiceOvers = new[] { Sound("hello"), Sound("hungry") };
            appearance.voiceOverSource = Speaker(customer);
            customerManager.customers[n] = customer;

            GameObject coins = Tagged(Make("Coins " + (n + 1), coinsObject, x, 660, false), n);
            CoinsAnimations coinsAnimations = coins.AddComponent<CoinsAnimations>();
            Picture(coins, "coins");
            // The coins clip raises coinsCollected at its 0.5 s end.
            Clips(coins, "Coins anim", 0.5f, 0.5f, "coinsCollected");
            coinsAnimations.Coins = coins;
            coinsAnimations.coinsAnimationManager = coinsAnimationManager;
            coinsAnimationManager.coins[n] = coins;
        }

        // The clock root has a 3 s clip and a Hand child; a path of just "Hand" matches only
        // roots, so Find reaches the tutorial hand and not this one.
        GameObject clock = Make("Clock", null, 1040, 690);
        Clips(clock, "Clock animation", 3f);
        Picture(Make("Hand", clock, 1040, 690), "clock hand");
        GameObject timerObject = Make("Next Order Time", null, 1110, 690);
        NextOrderTime nextOrderTime = timerObject.AddComponent<NextOrderTime>();
        Label(Make("Time", timerObject, 1110, 690), "");
        nextOrderTime.clock = clock;
        nextOrderTime.gameManager = gameManager;
        nextOrderTime.timerSoundSource = Speaker(timerObject);
        nextOrderTime.timerAudioClip = Sound("timer");
        nextOrderTime.timerEndSoundClip = Sound("timer end");
        gameManager.nextOrderTime = nextOrderTime;
        GameObject counter = Make("Customer Counter", null, 1180, 690);
        Clips(counter, "Customer bar anim", 0.5f);
        Label(Make("Count", counter, 1180, 690), "0");
        gameManager.customerCounter = counter;

        // The tutorial hand is a hidden root with a pressed and an unpressed sprite.
        GameObject hand = Make("Hand", null, 640, 360, false);
        Picture(hand, "hand");
        totorial.hand = hand;
        totorial.handImage1 = Art("hand");
        totorial.handImage2 = Art("hand pressed");
        totorial.dumy = dumy;
        // The tutorial points at the Steak holder, the trash, the vegetables and sea food buttons,
        // the Cola dispenser, all four plates, all four pans and the three sauce holders.
        totorial.itemPosition = holders[0][0];
        totorial.trashPosition = trashObject;
        totorial.vegiCategory = vegetablesButton;
        totorial.seaCategory = seaFoodButton;
        totorial.coldDrinks = dispencerManager.dispencers[0];
        totorial.platePositions = plateManager.plates;
        totorial.stovePositions = panes;
        totorial.saucePosition = sauceHolders;

        GameObject gameOverObject = Make("Game Over", null, 640, 360, false);
        GameOver gameOver = gameOverObject.AddComponent<GameOver>();
        // The 1 s game over clip raises countCoins, countOrders and counHightScore at 0.5, 0.6 and
        // 0.7 s.
        Clips(gameOverObject, "Game Over anim", 1f, 0.5f, "countCoins", 0.6f, "countOrders", 0.7f, "counHightScore");
        GameObject panel = Make("Panel", gameOverObject, 640, 360);
        Label(Make("Title", panel, 640, 560), "Game Over");
        GameObject counts = Make("Counts", panel, 640, 400);
        // Coins, Orders and Score each hold a Value label that starts at 0.
        foreach (string count in new[] { "Coins", "Orders", "Score" })
            Label(Make("Value", Make(count, counts, 640, 400), 700, 400), "0");
        Button("Home", panel, 500, 200, gameOver.pressedOnHomeButton);
        Button("Play Again", panel, 640, 200, gameOver.pressedOnPlayButton);
        Button("Leaderboard", panel, 780, 200, gameOver.pressedOnLeaderBoard);
        gameOver.gameManager = gameManager;
        gameOver.counting = Sound("counting");
        gameOver.buttonSound = Sound("button");
        gameOver.sourceToPlaySound = Speaker(gameOverObject);
        // GameManager gets the game over object itself, not its GameOver component.
        gameManager.gameOver = gameOverObject;
    }

    static TableItems Item(GameObject item, GameObject holder, string name, int tag, int categoryTag, GameObject dragLayer, GameObject overlay, GameObject trash, Camera camera)
    {
        // Item gives TableItems its tags and sprites and ItemDrag its drag context, then adds the
        // picture and a 60 by 60 box.
        TableItems tableItems = item.AddComponent<TableItems>();
        // The name joins tag and category: the Orange Juice glass gets "1-3" and Mustard "2-4".
        tableItems.name = tag + "-" + categoryTag;
        tableItems.tag = tag;
        tableItems.categoryTag = categoryTag;
        // Sprites are looked up by the item's name plus a suffix, so Steak uses Steak, Steak
        // cooked, Steak burned, Steak icon and Steak picture.
        tableItems.tableItemSprite = Art(name);
        tableItems.normalSprite = Art(name);
        tableItems.cookedSprite = Art(name + " cooked");
        tableItems.burnedSprite = Art(name + " burned");
        tableItems.imageFirstName = "";
        tableItems.imageMiddleName = name;
        tableItems.imageLastName = "";
        tableItems.orderImage = Art(name + " icon");
        tableItems.foodOrder = Art(name + " picture");
        tableItems.animationImages = Arts(name + " flip 1", name + " flip 2", name + " flip 3");
        ItemDrag itemDrag = item.AddComponent<ItemDrag>();
        itemDrag.parent = dragLayer;
        itemDrag.cloneChildObject = overlay;
        itemDrag.trash = trash;
        itemDrag.positionObject = holder;
        itemDrag.camera = camera;
        Picture(item, name);
        Box(item, 60, 60);
        return tableItems;
    }

    // stove: lock image; child 0 fire, 1 controls, 2 pan; stoves 2-4 locked and opening their dialogue
    static GameObject Stove(int number, StoveManager stoveManager, UnlockStoves unlockStoves, GameObject dumy)
    {
        float x = 150 + number * 220;
        const float y = 380;
        // Stove 1 is unlocked; stoves 2 to 4 show the lock image and start with fire, controls and
        // pan inactive.
        bool locked = number > 0;
        GameObject stove = Make("Stove " + (number + 1), stoveManager.gameObject, x, y);
        Picture(stove, "stove lock", locked);
        if (locked)
        {
            // A locked stove is tagged number - 1, its index in stovesDialogue and stovePrices:
            // stove 2 gets 0, and with it its dialogue and the price 100.
            Tagged(stove, number - 1);
            StoveShopDialogueOnTap onTap = stove.AddComponent<StoveShopDialogueOnTap>();
            onTap.unlockStoves = unlockStoves;
            onTap.buttonSound = Sound("button");
            onTap.buttonSource = Speaker(stove);
        }
        stoveManager.stoves[number] = stove;

        GameObject fireObject = Make("Fire", stove, x, y - 40, !locked);
        Fire fire = fireObject.AddComponent<Fire>();
        fire.stoveManager = stoveManager;
        Picture(fireObject, "flame 1");
        Picture(Make("Flame Overlay", fireObject, x, y - 40), "flame 2");

        // Controls and pan are tagged with the stove's own index, 0 to 3, unlike the lock's tag.
        GameObject controlsObject = Tagged(Make("Controls", stove, x, y - 90, !locked), number);
        StoveControls controls = controlsObject.AddComponent<StoveControls>();
        controls.stoveManager = stoveManager;
        controls.dumy = dumy;
        controls.flameImages = Arts("flame 1", "flame 2", "flame 3", "flame 4");
        controls.stoveStateChangeSound = Sound("knob");
        controls.stoveStateChangeSoundSource = Speaker(controlsObject);
        // Off, Low and High are children 0 to 2 of the controls, with only Off active at start.
        Picture(Make("Off", controlsObject, x, y - 90), "arrow off");
        Picture(Make("Low", controlsObject, x, y - 90, false), "arrow low");
        Picture(Make("High", controlsObject, x, y - 90, false), "arrow high");

        // pan: child 0 item position (text, smoke, timer), 1 highlight, 2 sauce order, 3 drop, 4 drops, 5 lemon position
        GameObject paneObject = Tagged(Make("Pane", stove, x, y, !locked), number);
        Pane pane = paneObject.AddComponent<Pane>();
        StoveTrigger stoveTrigger = paneObject.AddComponent<StoveTrigger>();
        Picture(paneObject, "pan");
        Box(paneObject, 100, 100);
        // Item Position is made first so it is child 0, and its children are the stove text, the
        // smoke and the timer in that order.
        GameObject itemPosition = Make("Item Position", paneObject, x, y + 5);
        GameObject stoveText = Make("Stove Text", itemPosition, x, y + 50);
        stoveText.AddComponent<AnimationEventFunctions>().textOfStove = Label(stoveText, "");
        // The stove text clip raises changeColorOpacityTo100Percent at 0 s, as the clip starts.
        Clips(stoveText, "Stove Text", 1f, 0f, "changeColorOpacityTo100Percent");
        Make("Smoke", itemPosition, x, y + 20).AddComponent<ParticleSystem>();
        Label(Make("Time", Make("Timer", itemPosition, x + 40, y + 40), x + 40, y + 40), "");
        Picture(Make("Highlight", paneObject, x, y, false), "pan highlight");
        GameObject sauceOrder = Make("Sauce Order", paneObject, x + 50, y + 50, false);
        // The sauce order images follow the sauceNames order: lemon, ketchup, mustard.
        sauceOrder.AddComponent<SaucePropertiesForStove>().sauceImages = Arts("lemon order", "ketchup order", "mustard order");
        Picture(Make("Sauce", sauceOrder, x + 50, y + 50), "lemon order");
        GameObject drop = Make("Drop", paneObject, x, y + 5, false);
        Picture(drop, "lemon drop");
        drop.AddComponent<SaucePropertiesForStove>().sauceImages = Arts("lemon drop", "ketchup drop", "mustard drop");
        GameObject drops = Make("Drops", paneObject, x, y + 30, false);
        Picture(drops, "drops");
        // Drops has four frames, two red and two yellow.
        drops.AddComponent<SaucePropertiesForStove>().sauceImages = Arts("red drops 1", "red drops 2", "yellow drops 1", "yellow drops 2");
        // Lemon Position is an empty marker, child 5 of the pan.
        Make("Lemon Position", paneObject, x + 30, y + 30);
        pane.stoveTrigger = stoveTrigger;
        pane.stoveManager = stoveManager;
        pane.dumy = dumy;
        pane.itemCookedSound = Sound("cooked");
        pane.itemBurntSound = Sound("burnt");
        pane.sauceSound = Sound("sauce");
        pane.lemonSquizeSound = Sound("lemon");
        pane.panFrySound = Sound("pan fry");
        // The pan gets two speakers, one of them made with the frying clip.
        pane.itemCookedSoundSorce = Speaker(paneObject);
        pane.itemOnStoveSoundSounrce = Speaker(paneObject, "frying");
        return paneObject;
    }

    // plate: three PlatePlacedItems children; "<name> open anim" loads the order, "<name> close anim" clears it
    static GameObject Plate(int number, float x, PlateManager plateManager)
    {
        // Plates start hidden at y 600, tagged with their column, with a 160 by 80 box.
        GameObject plateObject = Tagged(Make("Plate " + (number + 1), plateManager.gameObject, x, 600, false), number);
        Plate plate = plateObject.AddComponent<Plate>();
        plateObject.AddComponent<OrderPlateTrigger>();
        Picture(plateObject, "plate");
        Box(plateObject, 160, 80);
        Animation animation = Clips(plateObject, plateObject.name + " open anim", 0.5f, 0.5f, "loadOrder");
        // The close clip raises destroyPlateOrderItems at 0.4 s, before
        // plateCloseAnimationHasPlayed at its 0.5 s end; the open clip raises loadOrder at its
        // end.
        Clip(animation, plateObject.name + " close anim", 0.5f, 0.4f, "destroyPlateOrderItems", 0.5f, "plateCloseAnimationHasPlayed");
        plate.plateOld = Art("plate");
        plate.plateNew1 = Art("plate tier 1");
        plate.plateNew2 = Art("plate tier 2");
        plate.plateManager = plateManager;
        plate.itemPlacedSound = Sound("item placed");
        plate.plateDisAppearSound = Sound("plate away");
        plate.itemPlacedSoundSource = Speaker(plateObject);
        plate.platePlacedItem = new PlatePlacedItems[3];
        plate.plateItemPositions = new GameObject[3];
        for (int slot = 0; slot < 3; slot++)
        {
            // Slots sit 50 apart around the plate, so plate 1 at 150 has them at 100, 150 and 200;
            // each component is stored in both arrays at the same index.
            GameObject position = Make("Slot " + (slot + 1), plateObject, x - 50 + slot * 50, 600);
            plate.platePlacedItem[slot] = position.AddComponent<PlatePlacedItems>();
            plate.plateItemPositions[slot] = position;
        }
        return plateObject;
    }

    // order: three slots, each an icon image and a name text (shown as text) or a picture image
    static GameObject Order(int number, float x, OrderManager orderManager)
    {
        // Orders start hidden at y 660, tagged with their column, each with an Animator.
        GameObject orderObject = Tagged(Make("Order " + (number + 1), orderManager.gameObject, x, 660, false), number);
        Order order = orderObject.AddComponent<Order>();
        order.orderAnimation = orderObject.AddComponent<Animator>();
        Picture(orderObject, "order bubble");
        order.orderManager = orderManager;
        order.orderAppearSound = Sound("order");
        order.orderAppearSoundSource = Speaker(orderObject);
        order.orderItems = new OrderItems[3];
        for (int slot = 0; slot < 3; slot++)
        {
            float slotX = x - 50 + slot * 50;
            GameObject slotObject = Make("Item " + (slot + 1), orderObject, slotX, 660);
            // OrderItems is created with new rather than added as a component, and it gets the
            // slot's Animator.
            order.orderItems[slot] = new OrderItems();
            order.orderItems[slot].imageAnimation = slotObject.AddComponent<Animator>();
            // Icon, Name and Picture start inactive, and the two images start without sprites; the
            // slots use the same x spacing as the plate slots.
            Picture(Make("Icon", slotObject, slotX, 670, false), null);
            Label(Make("Name", slotObject, slotX, 650, false), "");
            Picture(Make("Picture", slotObject, slotX, 660, false), null);
        }
        return orderObject;
    }
}
