/*
 * Builds the main menu in code and wires each script's fields and each button's listeners. The
 * menu script comes first, and the Settings and Shop components live on their own menu buttons.
 * Their dialogues are separate inactive roots whose buttons call back into those same instances.
 * Upgrade lays out one shop upgrade, and each upgrade script's price is read back from the label
 * it makes. SceneKit helpers supply the objects, labels, sprites, sounds, speakers and clips.
 */
using UnityEngine;
using static SceneKit;

/// <summary>
/// The "Main Menu" scene: the menu with its buttons, the settings dialogue, the about page and the
/// shop with its purchases and upgrades, with the inspector values the menu scripts read.
/// </summary>
static class MainMenuScene
{
    public static void Build()
    {
        GameObject menu = Make("Menu");
        MainMenuScript menuScript = menu.AddComponent<MainMenuScript>();
        menuScript.mainMenuSoundSource = Speaker(menu, "menu music");
        menuScript.soundSourceForButtons = Speaker(menu);
        menuScript.buttonSound = Sound("button");

        GameObject play = Button("Play", menu, 640, 300);
        PlayGame playGame = play.AddComponent<PlayGame>();
        // PlayGame is added to the Play button itself before its listener, since the listener is
        // bound to that instance; Settings and Shop below follow the same order.
        play.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(playGame.playGame);
        Clips(play, "Play button anim", 1f);
        menuScript.playButton = play;
        // Achievements and Leaderboards need no script of their own; their clicks go straight to
        // the menu script.
        Button("Achievements", menu, 440, 150, menuScript.showAcievements);
        Button("Leaderboards", menu, 560, 150, menuScript.showLeaderBoards);
        GameObject settingsButton = Button("Settings", menu, 720, 150);
        Settings settings = settingsButton.AddComponent<Settings>();
        settingsButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(settings.pressSettingButton);
        GameObject shopButton = Button("Shop", menu, 840, 150);
        Shop shop = shopButton.AddComponent<Shop>();
        shopButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(shop.pressShopButton);
        menuScript.settings = settings;
        menuScript.shop = shop;

        // settings dialogue: child 0 panel -> child 1 -> music 0 / sound 1
        GameObject settingDialogue = Make("Settings Dialogue", null, 640, 360, false);
        // The component sits on the animated object, where that object's animation events are
        // sent.
        settingDialogue.AddComponent<SettingDialogue>();
        Animation settingAnimation = Clips(settingDialogue, "Settings dialogue appear", 0.3f);
        // The disappear clip lasts 0.3 s and raises dialogueAnimationCompleted at 0.3 s, so the
        // event comes as the clip ends.
        Clip(settingAnimation, "Settings dialogue disappear", 0.3f, 0.3f, "dialogueAnimationCompleted");
        GameObject settingPanel = Make("Panel", settingDialogue, 640, 360);
        // Title is made before Buttons so that Buttons becomes the panel's child 1, and Music and
        // Sound are made first so they are its children 0 and 1.
        Label(Make("Title", settingPanel, 640, 500), "Settings");
        GameObject settingButtons = Make("Buttons", settingPanel, 640, 360);
        Button("Music", settingButtons, 560, 400, settings.musicToogle);
        Button("Sound", settingButtons, 720, 400, settings.soundToogle);
        Button("Close", settingButtons, 860, 500, settings.clickOnCross);
        Button("More Apps", settingButtons, 500, 250, settings.pressedOnMoreAps);
        Button("About Us", settingButtons, 640, 250, settings.pressedOnAboutUs);
        Button("Rate Us", settingButtons, 780, 250, settings.clickOnRateUs);
        settings.settingDialogue = settingDialogue;
        settings.mainMenuScript = menuScript;
        settings.popUp = Sound("pop up");
        settings.popDown = Sound("pop down");
        // Settings and Shop each get a speaker on their own button rather than the menu's button
        // speaker.
        settings.sourceToPlayMusic = Speaker(settingsButton);
        settings.soundOn = Art("sound on");
        settings.soundOff = Art("sound off");
        settings.musicOn = Art("music on");
        settings.musicOff = Art("music off");

        // The About Us page reuses the shop's appear clip and has no disappear clip or
        // SettingDialogue; its Close calls back into Settings, which holds the page.
        GameObject aboutUsPage = Make("About Us Page", null, 640, 360, false);
        AboutUs aboutUs = aboutUsPage.AddComponent<AboutUs>();
        Clips(aboutUsPage, "Shop dialogue appear", 0.3f);
        Label(Make("Title", aboutUsPage, 640, 500), "About us");
        Button("Close", aboutUsPage, 860, 500, settings.clickOnCrossOfAboutUsPage);
        Button("Facebook", aboutUsPage, 460, 300, aboutUs.clickOnFbButton);
        Button("Twitter", aboutUsPage, 580, 300, aboutUs.clickOnTwitterButton);
        Button("Youtube", aboutUsPage, 700, 300, aboutUs.clickOnYoutubeButton);
        Button("More Games", aboutUsPage, 820, 300, aboutUs.clickOnMoreGamesButton);
        settings.aboutUsPage = aboutUsPage;

        GameObject shopDialogue = Make("Shop Dialogue", null, 640, 360, false);
        // The shop dialogue uses the same SettingDialogue component and the same completion event
        // as the settings dialogue.
        shopDialogue.AddComponent<SettingDialogue>();
        Animation shopAnimation = Clips(shopDialogue, "Shop dialogue appear", 0.3f);
        Clip(shopAnimation, "Shop dialogue disappear", 0.3f, 0.3f, "dialogueAnimationCompleted");
        Label(Make("Title", shopDialogue, 640, 560), "Shop");
        Button("Close", shopDialogue, 900, 560, shop.clickOnCross);
        Button("Watch Video", shopDialogue, 400, 450, shop.pressedOnWatchVedioUpgradButton);
        GameObject removeAds = Button("Remove Ads", shopDialogue, 560, 450, shop.removeAdsButtonClicked);
        // Price labels are children of their buttons; Unlock Everything gets none.
        Label(Make("Price", removeAds, 560, 420), "$1.99");
        GameObject unlockEverything = Button("Unlock Everything", shopDialogue, 720, 450, shop.unLockEveryThing);
        GameObject orderImages = Button("Order Images", shopDialogue, 880, 450, shop.clickOnButtonForChangeOrderToImages);
        Label(Make("Price", orderImages, 880, 420), "$0.99");
        shop.shopDialogue = shopDialogue;
        shop.removeAdsButton = removeAds;
        shop.unLockEverythingButton = unlockEverything;
        // Each stored purchase button has a matching bought sprite set just below.
        shop.useImagesISteadOfText = orderImages;
        shop.puchasedSpriteRemoveAds = Art("remove ads bought");
        shop.purchasedSpriteUnlockEverything = Art("unlock everything bought");
        shop.puchansedSpriteChangeImages = Art("order images bought");
        shop.popUp = Sound("pop up");
        shop.popDown = Sound("pop down");
        shop.buttonClick = Sound("button");
        shop.sourceToPlayMusic = Speaker(shopButton);
        shop.reWardOnWatchVedio = 50;

        // upgrades: children 1 and 2 each hold a dot image
        GameObject trashUpgrade = Upgrade("Trash Upgrade", shopDialogue, 500, "trash", 150);
        TrashUpgradeScript trashScript = trashUpgrade.AddComponent<TrashUpgradeScript>();
        trashUpgrade.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(trashScript.pressedOnTrashUpgradButton);
        trashScript.trashOld = Art("trash");
        trashScript.trashNew1 = Art("trash tier 1");
        trashScript.trashNew2 = Art("trash tier 2");
        trashScript.yelloDot = Art("yellow dot");
        // The price is parsed back from the button's child 0 Text, the Price label made in
        // Upgrade, so the 150 passed to Upgrade becomes priceOfTrash 150 and label and script
        // agree.
        trashScript.priceOfTrash = int.Parse(trashUpgrade.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        trashScript.buttonClick = Sound("button");
        trashScript.sourceToPlayMusic = Speaker(trashUpgrade);
        GameObject plateUpgrade = Upgrade("Plate Upgrade", shopDialogue, 780, "plate", 200);
        PlateUpgradeScript plateScript = plateUpgrade.AddComponent<PlateUpgradeScript>();
        plateUpgrade.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(plateScript.pressedOnPlateUpgradButton);
        plateScript.plateOld = Art("plate");
        plateScript.plateNew1 = Art("plate tier 1");
        plateScript.plateNew2 = Art("plate tier 2");
        plateScript.yelloDot = Art("yellow dot");
        plateScript.priceOfPlate = int.Parse(plateUpgrade.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        plateScript.buttonClick = Sound("button");
        plateScript.sourceToPlayMusic = Speaker(plateUpgrade);
        // The menu script gets both upgrade scripts alongside settings and shop.
        menuScript.trashUpgradeScript = trashScript;
        menuScript.plateUpgradeScript = plateScript;
    }

    static GameObject Upgrade(string name, GameObject parent, float x, string art, int price)
    {
        // Each upgrade button sits at height 250 with the item's sprite; the price label, made
        // first, is child 0, and tiers 1 and 2 follow as children 1 and 2.
        GameObject upgrade = Button(name, parent, x, 250);
        upgrade.GetComponent<UnityEngine.UI.Image>().sprite = Art(art);
        Label(Make("Price", upgrade, x, 200), price.ToString());
        // Dots sit 30 apart near x: for the trash at 500 they are at 490 and 520, each a grey dot
        // inside its own Tier object.
        for (int dot = 1; dot <= 2; dot++)
            Picture(Make("Dot", Make("Tier " + dot, upgrade, x - 40 + dot * 30, 300), x - 40 + dot * 30, 300), "grey dot");
        return upgrade;
    }
}
