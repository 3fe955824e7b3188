using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// GameScript's rules that need no scene: the weapon unlocks applied by SetPlayerPref and the
// prefs round trip.
public class GameRulesTests
{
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

        string saved = PlayerPrefs.path;
        var loaded = NewGameScript();
        PlayerPrefs.path = saved;
        PlayerPrefs.Reload();
        loaded.GetPlayerPrefs();
        Assert.Equal(345, loaded.gameGold);
        Assert.Equal(7, loaded.gameFinishedLevel);
        Assert.Equal(12, loaded.gameWeaponShopClass[5].gameWeaponsAmmo);
    }
}
