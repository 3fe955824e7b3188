/*
 * Drives GameScript's pref methods directly on a bare instance, with no Session or scene, and
 * checks both its fields and what they wrote through PlayerPrefs. Each test points PlayerPrefs at
 * a fresh temp file through NewGameScript. PlayerPrefs and its path are static, so the assembly
 * turns off parallel test runs and no two tests use them at once.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// GameScript's rules that need no scene: the weapon unlocks applied by SetPlayerPref, the stage
// weapons, the resets and the prefs round trip.
public class GameRulesTests
{
    /// <summary>
    /// Gives 22 shop slots, each locked at weapon level 10, and 20 stage numbers; the fresh file
    /// plus Reload keeps any earlier test's values from being read.
    /// </summary>
    static GameScript NewGameScript()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        PlayerPrefs.Reload();
        var game = new GameScript { gameWeaponShopClass = new GameWeaponShopClass[22], currentStageNumber = new int[20] };
        for (int i = 0; i < 22; i++)
            game.gameWeaponShopClass[i] = new GameWeaponShopClass { gameWeaponLocked = true, gameWeaponsLevel = 10 };
        return game;
    }

    [Fact]
    public void ChainSlotUnlocksOnlyOnceTheSlotBeforeItIsBought()
    {
        var game = NewGameScript();
        // Finished level 12 opens slot 1 on its own, while slot 2 opens only after slot 1 is
        // bought.
        game.gameFinishedLevel = 12;
        game.SetPlayerPref();
        Assert.False(game.gameWeaponShopClass[1].gameWeaponLocked);
        Assert.True(game.gameWeaponShopClass[2].gameWeaponLocked);

        game.gameWeaponShopClass[1].gameWeaponBuyed = true;
        game.SetPlayerPref();
        Assert.False(game.gameWeaponShopClass[2].gameWeaponLocked);
        Assert.True(game.gameWeaponShopClass[3].gameWeaponLocked);
    }

    [Fact]
    public void SavedStateReadsBackThroughThePrefsFile()
    {
        var game = NewGameScript();
        game.gameGold = 345;
        game.gameFinishedLevel = 7;
        game.gameWeaponShopClass[5].gameWeaponsAmmo = 12;
        game.SetPlayerPref();
        PlayerPrefs.Save();
        PlayerPrefs.Reload();

        // NewGameScript moves PlayerPrefs to another temp file, so the saved path is kept and
        // restored, and Reload makes GetPlayerPrefs read that file afresh.
        string saved = PlayerPrefs.path;
        var loaded = NewGameScript();
        PlayerPrefs.path = saved;
        PlayerPrefs.Reload();
        loaded.GetPlayerPrefs();
        Assert.Equal(345, loaded.gameGold);
        Assert.Equal(7, loaded.gameFinishedLevel);
        Assert.Equal(12, loaded.gameWeaponShopClass[5].gameWeaponsAmmo);
    }

    // Each slot's own unlock condition, every slot at level 10: stats (accuracy, courage, level),
    // a later finished level, or the level alone, and for a chain slot the one before it bought.
    [Theory]
    [InlineData(79, 95, 10, false, 1, false)]
    [InlineData(78, 95, 10, false, 1, true)]
    [InlineData(79, 90, 10, false, 1, true)]
    [InlineData(79, 90, 10, false, 5, false)]
    [InlineData(0, 0, 11, false, 1, false)]
    [InlineData(79, 95, 10, false, 16, true)]
    [InlineData(89, 95, 10, false, 16, false)]
    [InlineData(0, 0, 11, false, 16, true)]
    [InlineData(0, 0, 12, false, 16, false)]
    [InlineData(0, 0, 9, false, 9, true)]
    [InlineData(0, 0, 10, false, 9, false)]
    [InlineData(0, 0, 10, false, 10, true)]
    [InlineData(0, 0, 10, true, 10, false)]
    [InlineData(0, 0, 10, false, 15, false)]
    [InlineData(0, 0, 0, false, 8, false)]
    public void SlotUnlocksByItsOwnCondition(int accuracy, int courage, int level, bool boughtBefore, int slot, bool locked)
    {
        // Traced through the data: slot 1 stays locked at accuracy 78 or courage 90 but opens at
        // 79 and 95, or at finished level 11 with no stats; slot 16 needs accuracy 89 with courage
        // 95, or level 12; slot 9 opens at level 10; slot 10 opens only once slot 9 is bought;
        // slot 8 is open even at level 0.
        var game = NewGameScript();
        (game.gameAccuracy, game.gameCourage, game.gameFinishedLevel) = (accuracy, courage, level);
        game.gameWeaponShopClass[slot - 1].gameWeaponBuyed = boughtBefore;
        game.SetPlayerPref();
        Assert.Equal(locked, game.gameWeaponShopClass[slot].gameWeaponLocked);
        // SetPlayerPref also stores each slot's lock as the weapon{slot}Locked bool, which must
        // match the field.
        Assert.Equal(locked, PlayerPrefsX.GetBool($"weapon{slot}Locked"));
    }

    [Fact]
    public void StageWeaponsGrantTheSpeedSlotOnlyToStagesPastItsLevel()
    {
        var game = NewGameScript();
        // At stage 2, slot 15 stays locked and unused; at stage 3 it is unlocked, bought and in
        // use.
        game.SetStageWeapons(2);
        Assert.True(game.gameWeaponShopClass[15].gameWeaponLocked);
        Assert.False(game.gameWeaponShopClass[15].gameWeaponUsed);
        game.SetStageWeapons(3);
        Assert.False(game.gameWeaponShopClass[15].gameWeaponLocked);
        Assert.True(game.gameWeaponShopClass[15].gameWeaponBuyed && game.gameWeaponShopClass[15].gameWeaponUsed);
    }

    [Fact]
    public void DefaultValuesResetTheRunByDifficultyAndKeepTheWeapons()
    {
        var game = NewGameScript();
        (game.gameDifficulty, game.gameScore, game.gameGold, game.gameFinishedLevel) = (1, 900, 70, 0);
        // At difficulty 1 the run resets to 5 lives, 650 max health and score 0, finished level 0
        // becomes 2 and the stage 1, while the saved gold stays 70 and slot 8's ammo is stored as
        // 12.
        game.GameDefaultValues();
        Assert.Equal((5, 650, 0, 2, 1), (game.gameLife, game.gamePlayerHealtMAX, game.gameScore, game.gameFinishedLevel, game.gameFinishedStage));
        Assert.Equal((1, 70, "1:30"), (game.gamePrvoPokretanje20, PlayerPrefs.GetInt("Gold"), PlayerPrefs.GetString("gameLevelTime")));
        Assert.Equal(12, PlayerPrefs.GetInt("weapon8Ammo"));

        game.gameWeaponShopClass[3].gameWeaponBuyed = true;
        (game.gameDifficulty, game.gameFinishedLevel) = (2, 14);
        // At difficulty 2 the reset gives 1 life and 400 health, keeps finished level 14 and
        // leaves slot 3's bought flag saved.
        game.GameDefaultValues();
        Assert.Equal((1, 400, 14), (game.gameLife, game.gamePlayerHealt, game.gameFinishedLevel));
        Assert.True(PlayerPrefsX.GetBool("weapon3Buyed"));
    }
}
