// The scene table: a builder for each build index, as Unity's scenes would hold the objects.
using UnityEngine;
using static Build;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes.Clear();
        Engine.scenes[0] = ("splash", Splash);
        Engine.scenes[1] = ("title", TitleScene.Build);
        Engine.scenes[2] = ("shop", ShopScene.Build);
        for (int i = 3; i <= 82; i++)
        {
            int level = i;
            Engine.scenes[i] = ($"{(i - 3) / 4 + 1}-{(i - 3) % 4 + 1}", () => LevelScene.Build(level));
        }
    }

    // Scene 0: the persistent GameManager and the splash that moves on to the title.
    static void Splash()
    {
        var manager = Obj("GameManager");
        var game = manager.Add<GameScript>();
        game.gameWeaponShopClass = Armory.Progress();
        game.currentStageNumber = new int[20];
        game.gameGold = 500;
        game.gameSpeed = 5.2f;
        Armory.Equip(game, 0);
        manager.Add<GoogleServices>();
        manager.Add<CallGoogleServices>();
        manager.Add<NaturalOrientation>();
        Obj("VelveTec").Add<VelveTec>();
    }
}
