/*
 * Scene 2 is driven through a Session that writes to a fresh temp prefs file and appends every
 * output line to a list, so tests can check component fields and the host's log of service calls.
 * Enter lets a test edit GameScript fields, saves them with SetPlayerPref, sets gameResume, then
 * loads level 2 and waits a second. Do feeds tap, click, wait and key commands in order, and panel
 * changes need the waits between taps. A second Enter in the same test keeps the session and loads
 * scene 2 again from the state the game then holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Scene 2 played through the host: statistics, weapons, the in-app panel, next and back. Each
// test saves a game state as a level would, then loads scene 2 from the persistent GameManager.
public class ShopTests
{
    /// <summary>
    /// Every line the session outputs lands here, so tests can assert on logged leaderboard,
    /// achievement and URL calls.
    /// </summary>
    readonly List<string> lines = new List<string>();
    /// <summary>
    /// Created by the first Enter and kept for the rest of the test, so later Enter calls go on in
    /// the same running game.
    /// </summary>
    Session s;

    static GameObject Find(string path) => GameObject.Find(path);
    static string Text(string path) => Find(path).GetComponent<TextMesh>().text;
    /// <summary>
    /// Looked up by name on each access, so it always resolves to the object present after the
    /// latest scene load.
    /// </summary>
    static GameScript Game => Find("GameManager").GetComponent<GameScript>();
    static WeaponShopControl Shop => Find("WeaponShop").GetComponent<WeaponShopControl>();
    /// <summary>
    /// The tests pair Slot(j) with the selector pad named weapon{j}, so Slot(5) is the slot behind
    /// the weapon5 tap.
    /// </summary>
    static WeaponShopClass Slot(int j) => Shop.weaponShopClass[j];

    // Saves the state the setup gives, as a level does on its way out, and loads scene 2.
    void Enter(Action<GameScript> setup, bool resume = true, int width = 1280, int height = 800)
    {
        // Width and height only take effect when the session is first made, so a later Enter with
        // other sizes keeps the first screen size.
        if (s == null) s = new Session(Path.GetTempFileName(), width, height, output: lines.Add);
        // The setup runs before SetPlayerPref so its edits are saved, and gameResume is set after
        // the save, just before the load.
        setup(Game);
        Game.SetPlayerPref();
        Game.gameResume = resume;
        Application.LoadLevel(2);
        s.Wait(1);
    }

    void Do(params string[] commands)
    {
        // Commands run strictly in order, so a "wait" placed between taps gives a clip or delay
        // time to finish before the next tap lands.
        foreach (var c in commands) s.Do(c);
    }

    [Fact]
    public void StatisticsAddTheLevelReportItAndHandInputToTheWeaponMenu()
    {
        // With resume false, scene 2 opens on the statistics panel, which the later taps have to
        // leave before the weapon menu answers.
        Enter(g =>
        {
            (g.gameFinishedLevel, g.gameDifficulty, g.gamePlayedLevelName) = (6, 1, "1-4");
            (g.gameLevelEnemiesKilled, g.gameTotalEnemiesKilled, g.gameAccuracy, g.gameCourage) = (40, 80, 90, 85);
            (g.gameLevelTimeBonus, g.gameLevelScore, g.gameBestScore) = (40, 300, 900);
        }, resume: false);
        // 90 % × 5 (courage 85) × (40 / 2 + 120 kills in all) + 300 from the level.
        Assert.Equal((930, 930, 120), (Game.gameScore, Game.gameBestScore, Game.gameTotalEnemiesKilled));
        // The total label lists its figures one per line, and the last two match the gameScore and
        // gameBestScore of 930 checked above.
        Assert.Equal("500\n120\n90 %\n40\n930\n930", Text("3DlevelScore/3DtextTotal"));
        Assert.Equal("1-4", Text("3DlevelScore/3DtextPlayedLevelName"));
        // Difficulty 1 sends the score to the story leaderboard only, not to the adventure one.
        Assert.Contains("[play games] score 930 -> LEADERBOARD_ID_BEST_SCORE_STORY", lines);
        Assert.DoesNotContain("[play games] score 930 -> LEADERBOARD_ID_BEST_SCORE_ADVENTURE", lines);
        // Accuracy 90 earns the 85 badge but not the 95 one.
        Assert.Contains("[play games] achievement ACHIEVEMENT_ID_WORLD3 100", lines);
        Assert.Contains("[play games] achievement ACHIEVEMENT_ID_ACCURACY_85 100", lines);
        Assert.DoesNotContain("[play games] achievement ACHIEVEMENT_ID_ACCURACY_95 100", lines);

        Do("click 3DlevelScore/achievements", "click 3DlevelScore/leaderboard", "click 3DlevelScore/ShareWithFriends");
        Assert.Contains("[play games] achievements view", lines);
        Assert.Contains("[play games] leaderboard view", lines);
        Assert.Contains(lines, l => l.StartsWith("[url] market://details?id="));
        // While statistics is up, a tap on a weapon pad leaves the upgrade menu closed.
        Do("tap Weapon selector BAKE/weapon4");
        Assert.False(Shop.weaponUpgradeMenu);

        // The 0.6 s wait lets the statistics panel close before the pad is tapped, and only then
        // does the upgrade menu open.
        Do("click 3DlevelScore/touch to continue", "wait 0.6", "tap Weapon selector BAKE/weapon4");
        Assert.False(Shop.statistics);
        Assert.True(Shop.weaponUpgradeMenu);
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void WeaponsAndPacksAreBoughtEquippedAndUpgradedWithTheGold()
    {
        // Resume is left true here, so scene 2 opens straight on the weapon selector with no
        // statistics panel to dismiss.
        Enter(g =>
        {
            (g.gameFinishedLevel, g.gameCharacter, g.gameGold, g.gamePlayerHealt) = (10, 1, 3000, 400);
            (g.gameAmmoNumber, g.gameSpecialAmmoNumber) = (30, 1);
            g.gameWeaponShopClass[0].gameWeaponUpgrades = 3;
        });
        // At ten finished levels slot 2 is still locked, and tapping a locked weapon opens no
        // menu.
        Do("tap Weapon selector BAKE/weapon2");
        Assert.True(Slot(2).weaponLocked);
        Assert.False(Shop.weaponUpgradeMenu);

        // The club comes at upgrade level 3: strength 30 + 3 × 2, next upgrade 800; 4 is the top.
        Do("tap Weapon selector BAKE/weapon0", "tap WeaponUpgrade/upgrade", "wait 0.2");
        // One upgrade takes gold from 3000 to 2200 (3000 − 800) and strength from 36 to 38, and
        // the next price shows as 1600.
        Assert.Equal((4, 38, 1600, 2200), (Slot(0).weaponUpgradeLevel, Slot(0).weaponStrenght, Slot(0).weaponUpgradePrice, Game.gameGold));
        // At level 4 a further upgrade tap changes neither level nor gold, and cancel then closes
        // the menu.
        Do("tap WeaponUpgrade/upgrade", "tap WeaponUpgrade/cancel", "wait 0.6");
        Assert.Equal((4, 2200), (Slot(0).weaponUpgradeLevel, Game.gameGold));
        Assert.False(Shop.weaponUpgradeMenu);

        // The four pack pads are bought in a row: gold 2200 → 550, health 400 → 500, ammo 30 → 55,
        // specials 1 → 3 and speed to 5.9.
        Do("tap Weapon selector BAKE/weapon12", "tap Weapon selector BAKE/weapon13", "tap Weapon selector BAKE/weapon14",
            "tap Weapon selector BAKE/weapon15");
        Assert.Equal((550, 500, 55, 3, 5.9f), (Game.gameGold, Game.gamePlayerHealt, Game.gameAmmoNumber, Game.gameSpecialAmmoNumber, Game.gameSpeed));

        Do("tap Weapon selector BAKE/weapon1");
        // Each upgrade panel text ends with a newline, so the expected strings carry one.
        Assert.Equal(("Axe\n", "300\n", "45\n"), (Text("WeaponUpgrade/WeaponNameTXT"), Text("WeaponUpgrade/WeaponPrice"), Text("WeaponUpgrade/WeaponStrengtDynTXT")));
        // Buying costs the listed 300 (550 → 250), and select then moves weaponUsed from the club
        // to the axe and takes melee strength and texture from it.
        Do("tap WeaponUpgrade/buy", "wait 0.6", "tap WeaponUpgrade/select", "wait 0.6");
        Assert.Equal(250, Game.gameGold);
        Assert.True(Slot(1).weaponBuyed && Slot(1).weaponUsed);
        Assert.False(Slot(0).weaponUsed);
        Assert.Equal(45, Game.gameMeleeStrenght);
        Assert.Equal("GlavniCharacter2012Hajducicamelee2", Game.gameMeleeTeksture.name);
        Assert.Equal("GlavniCharacter2012Hajducicamelee2", Find("WeaponUpgrade/weaponPict1").renderer.material.mainTexture.name);

        // With 250 gold the slot 5 gun is not bought and the gold stays as it was.
        Do("tap Weapon selector BAKE/weapon5", "tap WeaponUpgrade/buy", "wait 0.6");
        Assert.False(Slot(5).weaponBuyed);
        Assert.Equal(250, Game.gameGold);

        // A gun bought and upgraded but not selected is paid for and leaves the gun in use as it is.
        Enter(g => g.gameGold = 3000);
        // Read before the purchase, so the check after the upgrade shows the gun in use kept its
        // maximum ammo and strength.
        var (max, strength) = (Game.gameAmmoNumberMAX, Game.gameShootStrenght);
        Do("tap Weapon selector BAKE/weapon5", "tap WeaponUpgrade/buy", "wait 0.6");
        Assert.Equal(3000 - Slot(5).weaponPrice, Game.gameGold);
        Do("tap WeaponUpgrade/upgrade", "wait 0.2");
        Assert.Equal(1, Slot(5).weaponUpgradeLevel);
        Assert.Equal((max, strength), (Game.gameAmmoNumberMAX, Game.gameShootStrenght));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void GetCashPadsOpenTheInAppPanelAndBackReturnsWhereItCameFrom()
    {
        Enter(g => g.gameFinishedLevel = 6, resume: false, width: 1024, height: 768);
        Do("tap 3DlevelScore/getCashStatiscticsPad");
        Assert.True(Shop.inAppShopMenu);
        Assert.False(Shop.statistics);
        // Back from the in-app panel returns to the statistics panel that opened it.
        Do("click InApp/InApp BUTTONS1000", "click InApp/Back BUTTON", "wait 0.2");
        Assert.Equal((false, true), (Shop.inAppShopMenu, Shop.statistics));
        Assert.Equal(500, Game.gameGold);

        // The same getCash path from the upgrade menu makes Back return to the upgrade menu rather
        // than statistics.
        Do("click 3DlevelScore/touch to continue", "wait 0.6", "tap Weapon selector BAKE/weapon0", "tap WeaponUpgrade/getCash");
        Assert.Equal((true, false), (Shop.inAppShopMenu, Shop.weaponUpgradeMenu));
        Do("click InApp/Back BUTTON", "wait 0.2");
        Assert.Equal((false, true, false), (Shop.inAppShopMenu, Shop.weaponUpgradeMenu, Shop.statistics));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void ForwardSavesAndFadesIntoTheNextLevelAndBackGoesToTheTitle()
    {
        Enter(g => (g.gameFinishedLevel, g.gamePlayerHealt) = (6, 400));
        Do("tap Weapon selector BAKE/weapon12", "tap Weapon selector BAKE/forward");
        var fade = Find("FadeLevelPrefab(Clone)").GetComponent<FadeInFadeOut>();
        // The fade aims at finished level plus one: 6 gives 7 here, and 9 gives 10 below.
        Assert.Equal((7, "ready"), (fade.levelZaLoad, fade.textDrugi));
        // The forward tap saves prefs before the fade runs, so Gold is already stored.
        Assert.Equal(250, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(0, Engine.exceptionCount);
        // 2.5 s covers the fade before the next level is loaded, and the 3 s after it lets that
        // level run before the next Enter.
        s.Wait(2.5f);
        Assert.Equal(7, Application.loadedLevel);
        s.Wait(3);

        Enter(g => g.gameFinishedLevel = 9);
        // Key n moves forward as the forward pad does, and after level 9 the fade shows the boss
        // text.
        Do("key n");
        Assert.Equal("boss waiting", Find("FadeLevelPrefab(Clone)").GetComponent<FadeInFadeOut>().textDrugi);
        s.Wait(2.5f);
        Assert.Equal(10, Application.loadedLevel);
        s.Wait(3);

        Enter(g => g.gameFinishedLevel = 9);
        // Backward loads the title scene and clears gameResume.
        Do("tap Weapon selector BAKE/backward", "wait 0.1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Game.gameResume);
    }

    [Fact]
    public void StageZeroSkipsTheShopWithTheFirstWeaponOfEachGroup()
    {
        // Finished level 2 on a new game skips the shop: a fade starts at once and loads level 3.
        Enter(g =>
        {
            (g.gameFinishedLevel, g.gameNewGame) = (2, true);
            var (club, axe) = (g.gameWeaponShopClass[0], g.gameWeaponShopClass[1]);
            (club.gameWeaponUsed, axe.gameWeaponLocked, axe.gameWeaponBuyed, axe.gameWeaponUsed) = (false, false, true, true);
        }, resume: false);
        Assert.NotNull(Find("FadeLevelPrefab(Clone)"));
        Assert.Equal(0, Engine.exceptionCount);
        s.Wait(2.5f);
        Assert.Equal(3, Application.loadedLevel);
        var slots = Game.gameWeaponShopClass;
        // Slots 0, 4 and 8 end up in use while the axe set up as in use is dropped; the prefs
        // match, and melee strength returns to the club's 30.
        Assert.True(slots[0].gameWeaponUsed && slots[4].gameWeaponUsed && slots[8].gameWeaponUsed);
        Assert.False(slots[1].gameWeaponUsed);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("weapon0Used"), PlayerPrefs.GetInt("weapon1Used")));
        Assert.Equal(30, Game.gameMeleeStrenght);
    }

    [Fact]
    public void UpgradePanelShowsAmmoOnlyForGunsAndSpecials()
    {
        Enter(g => g.gameFinishedLevel = 6);
        Do("tap Weapon selector BAKE/weapon0");
        // The club's ammo text is empty, while the slot 4 gun shows both its ammo and its maximum
        // ammo.
        Assert.Equal("", Text("WeaponUpgrade/WeaponAmmoDynTXT"));
        Do("tap WeaponUpgrade/cancel", "wait 0.6", "tap Weapon selector BAKE/weapon4");
        Assert.Equal(("50\n", "100\n"), (Text("WeaponUpgrade/WeaponAmmoDynTXT"), Text("WeaponUpgrade/WeaponMaxAmmoDynTXT")));
        Assert.Equal(0, Engine.exceptionCount);
    }
}
