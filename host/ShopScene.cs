// Scene 2, after a level: statistics, the weapon shop, the upgrade panel and the in-app panel.
// The panels rest off screen at x=100 until the shop moves them in (statistics and upgrade panel
// to x=0, the in-app panel to x=-40); their clips move nothing, so every pad and button has its
// own spot in the GUICamera's view once its panel is in.
using UnityEngine;
using static Build;

public static class ShopScene
{
    public static void Build()
    {
        var cam = Cam("GUICamera", null, true, 10, new Vector3(0, 0, -10), Vector3.zero);
        cam.gameObject.Add<AudioSource>();

        // The shop's Awake shows the courage badge and the health bar, so these wake first.
        Courage(8, -2, 0);
        var bar = Obj("HealtBar", Obj("Joystick3D", null, 0, -9));
        Obj("healBarOver", bar);
        bar.Add<HealthBar>();

        var shop = Obj("WeaponShop");
        shop.Add<AudioSource>();
        var w = shop.Add<WeaponShopControl>();
        w.liteBlack = Obj("LiteBlack");

        // The weapon board: columns by rank, rows melee, guns, specials, then health, ammo,
        // special ammo and speed.
        var board = Obj("Weapon selector BAKE");
        board.Add<AudioSource>();
        Obj("3DtextScore", board, 2, 9).Text();
        Obj("3DtextLevelTimer", board, 9, 9).Text();
        Obj("3DtextLevelToPlaylName", board, 12, 9).Text();
        w.weaponShopTexture = new[] { Tex("weapon locked"), Tex("weapon"), Tex("weapon in use"), Tex("weapon 2"), Tex("weapon 2 in use") };
        w.weaponShopClass = Armory.Slots();
        for (int j = 0; j < 22; j++)
        {
            int column = j < 16 ? j % 4 : 4 + (j - 16) % 2, row = j < 16 ? j / 4 : (j - 16) / 2;
            w.weaponShopClass[j].weaponPad = Button("weapon" + j, board, -14 + 2 * column, 8 - 2 * row);
        }
        w.forwardPad = Button("forward", board, 14, -8);
        w.backwardPad = Button("backward", board, -14, -8);

        var stats = Obj("3DlevelScore", null, 100, 0);
        stats.Clips("WeaponUpgradeScale:0.5", "WeaponUpgradeScaleRewind:0.5");
        Obj("3DtextTotal", stats, 2, 0).Text();
        Obj("3DtextPlayedLevelName", stats, 2, 8).Text();
        Clickable("achievements", stats, 2, 6).Clips("TitleScreenAnimacija1");
        Clickable("leaderboard", stats, 5, 6).Clips("TitleScreenAnimacija1");
        w.shareWithFriendsGO = Clickable("ShareWithFriends", stats, 8, 6);
        w.shareWithFriendsGO.Clips("TitleScreenAnimacija1");
        Clickable("touch to continue", stats, 5, 3).GetComponent<BoxCollider>().size = new Vector3(4, 1.5f, 1);
        w.getCashStatiscticsPad = Button("getCashStatiscticsPad", stats, 11, 6);
        w.statisticsContinue = true;

        // The shop shows the buy and upgrade pads by setting their local y to -3.08, and parks
        // stars, pictures and hidden pads at y=100.
        var upgrade = Obj("WeaponUpgrade", null, 100, 0);
        upgrade.Clips("WeaponUpgradeScale:0.5", "WeaponUpgradeScaleRewind:0.5");
        var texts = new[] { "WeaponNameTXT", "WeaponPrice", "WeaponStrengtDynTXT", "WeaponAmmoDynTXT", "WeaponMaxAmmoDynTXT",
            "WeaponKnockDynTXT", "WeaponAmmoPackDynTXT", "WeaponCoinDynTXT" };
        for (int i = 0; i < texts.Length; i++) Obj(texts[i], upgrade, 10, 7 - i).Text();
        w.weaponLevelStars = new Transform[5];
        for (int i = 0; i < 5; i++) w.weaponLevelStars[i] = Obj("star" + i, upgrade, 2 + i, 100).transform;
        // The pictures show the chosen character holding each weapon.
        int character = GameObject.Find("GameManager").GetComponent<GameScript>().gameCharacter;
        w.weaponUpgradePict = new Transform[22];
        for (int j = 0; j < 22; j++)
            if (j < 12 || j > 15)
            {
                var pict = Obj("weaponPict" + j, upgrade, 4.84f, 100);
                pict.Look(w.weaponShopClass[j].weaponTekstureArray[character]);
                w.weaponUpgradePict[j] = pict.transform;
            }
        w.buyPad = Button("buy", upgrade, 2, 100);
        w.upgradePad = Button("upgrade", upgrade, 5, 100);
        w.cancelPad = Button("cancel", upgrade, 2, -6);
        w.selectPad = Button("select", upgrade, 5, -6);
        w.getCashPad = Button("getCash", upgrade, 8, -6);

        // The in-app panel is moved to x=-40 when opened, which brings these to x 11..14.
        var inApp = Obj("InApp", null, 100, 0);
        inApp.Clips("TitleScreen1Optionsz130", "TitleScreen2Optionsz130");
        Obj("InApp massages", inApp, 51, 6).Text().gameObject.Clips("TextAnimacija");
        Clickable("InApp BUTTONS1000", inApp, 51, 0);
        Clickable("InApp BUTTONS5000", inApp, 54, 0);
        Clickable("InApp BUTTONS10000", inApp, 51, -3);
        Clickable("InApp BUTTONS30000", inApp, 54, -3);
        Clickable("Back BUTTON", inApp, 54, 3).Clips("TitleScreenAnimacija1");

        w.fadePrefab = Fade();
        FadeTexts(0);

        w.optButtonsClip = Sound("opt buttons");
        w.mainButtonsClip = Sound("main buttons");
        w.buyedAudioClip = Sound("bought");
        w.healthAudioClip = Sound("health");
        w.ammoAudioClip = Sound("ammo");
        w.warningAudioClip = Sound("warning");
    }

    static Joystick3Djs Button(string name, GameObject parent, float x, float y)
    {
        var g = Obj(name, parent, x, y);
        g.Clips("TitleScreenAnimacija1");
        return g.Pad();
    }

    // A button the shop finds by raycasting the mouse from the GUICamera.
    static GameObject Clickable(string name, GameObject parent, float x, float y)
    {
        var g = Obj(name, parent, x, y);
        g.Box(2, 1.5f, 1);
        return g;
    }
}
