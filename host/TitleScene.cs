// Scene 1, the title: main menu, options, how to play, the warning menu and the character and
// stage selectors. Each panel waits off screen until its "TitleScreen1Options" clip brings it in;
// every pad has its own spot in the GUICamera's view.
using UnityEngine;
using static Build;

public static class TitleScene
{
    // A button pad at (x, y) under its parent, with blank clips.
    static Joystick3Djs Button(string name, GameObject parent, float x, float y, params string[] clips)
    {
        var g = Obj(name, parent, x, y);
        g.Clips(clips);
        return g.Pad();
    }

    // A panel held off screen (x = -36, where ListNext parks How to play): "TitleScreen1Options"
    // brings it to x, "TitleScreen2Options" takes it back.
    static GameObject Panel(string name, float x = 0, bool goesBack = true)
    {
        var g = Obj(name, null, -36);
        var a = g.Add<Animation>();
        a.AddClip(new AnimationClip("TitleScreen1Options", 1) { endPosition = new Vector3(x, 0, 0) }, "TitleScreen1Options");
        if (goesBack) a.AddClip(new AnimationClip("TitleScreen2Options", 1) { endPosition = g.transform.localPosition }, "TitleScreen2Options");
        return g;
    }

    public static void Build()
    {
        var cam = Cam("GUICamera", null, true, 10, new Vector3(0, 0, -10), Vector3.zero).gameObject;
        cam.Add<AudioSource>();
        cam.Add<AudioListener>();

        // Main menu (column x = -12): the board's buttons, then the store and social ones.
        var board = Obj("Stara Tabla");
        board.Add<AudioSource>();
        var podloga = Obj("podloga", board);
        podloga.Clips("TitleScreenAnimacijaPodloga");
        var group = Obj("StaraTablaGroup", board);
        foreach (var (name, i) in new[] { ("newgame", 0), ("play", 1), ("options", 2), ("how to play", 3) })
            Button(name, group, -12, 8 - 2 * i, "TitleScreenAnimacija1");
        var appStore = Button("more apps", group, -12, 0, "TitleScreenAnimacija1", "TitleScreenButtonLoop");
        var facebook = Button("facebook", group, -12, -2, "TitleScreenAnimacija1");
        var twitter = Button("twitter", group, -12, -4, "TitleScreenAnimacija1");
        var leaderboard = Button("leaderboard", group, -12, -6, "TitleScreenAnimacija1");
        var achievements = Button("achievements", group, -12, -8, "TitleScreenAnimacija1");
        Obj("Rebel Hero LITE 3D title BAKE", null, -10.8f, 5.3f, 1);
        var best = Obj("BestScoreObject", Obj("BestScoreNull", null, -1.15f, -9, 1));
        best.Clips("bestScore");
        Obj("3DtextBestScore", best).Text();

        // Options, warning and how-to-play panels (column x = -9).
        var options = Panel("3DOptions");
        foreach (var (name, i) in new[] { ("3DtextMusic", 0), ("3DtextSound", 1), ("3DtextDifficulty", 2) })
            Button(name, options, -9, 8 - 2 * i, "TitleScreenButton").gameObject.Text();
        var back = Button("3DtextBack", options, -9, 2, "TitleScreenButton");
        var warning = Panel("3DWarning");
        Button("3DtextMainMenu", warning, -9, -2, "TitleScreenButton");
        Button("3DtextContinue", warning, -9, -4, "TitleScreenButton");
        // ListNext puts the panel at x = -36 (off screen) and the pad at local x = 0 when it closes.
        var howTo = Panel("HowToPlay", -9, false);
        Button("3DtextTouchToContinue", howTo, 0, -8);
        var photos = new Transform[4];
        float[] depth = { 0.3949966f, 0, -0.6050034f, -1 };
        for (int i = 0; i < 4; i++)
        {
            photos[i] = Obj("Photo" + i, howTo, 0, 0, depth[i]).transform;
            if (i < 3) photos[i].gameObject.Clips("SlideshowAnim");
        }

        var title = Obj("TitleScreen");
        title.Clips("TitleScreenAnimacijaIntro", "TitleScreenAnimacijaIntro2");
        title.Add<AudioSource>();
        var control = title.Add<TitleScreenControl>();
        control.optButtonsClip = Sound("optButtons");
        control.mainButtonsClip = Sound("mainButtons");
        control.newgamePadAnimation = Clip("TitleScreenAnimacija1");
        control.podloga = podloga;
        control.podlogaAnimation = Clip("TitleScreenAnimacijaPodloga");
        control.optionsMenuAnimation1 = Clip("TitleScreen1Options");
        control.optionsMenuAnimation2 = Clip("TitleScreen2Options");
        (control.appStoregamePad, control.appStoregametouchPad) = (appStore.gameObject, appStore);
        (control.facebookgamePad, control.facebookgametouchPad) = (facebook.gameObject, facebook);
        (control.twittergamePad, control.twittergametouchPad) = (twitter.gameObject, twitter);
        (control.leaderboardgamePad, control.leaderboardgametouchPad) = (leaderboard.gameObject, leaderboard);
        (control.achievementsgamePad, control.achievementsgametouchPad) = (achievements.gameObject, achievements);
        (control.backPad, control.backtouchPad) = (back.gameObject, back);
        control.touchMenuPhoto = photos;

        // Character selector (column x = -6): each pad is its own knob with the idle and walk clips.
        var characters = Panel("CharacterSelectorNull");
        characters.Add<AudioSource>();
        var chooser = characters.Add<CharacterSelector>();
        chooser.characterAudioClip = Sound("character");
        chooser.characterClass = new CharacterClass[2];
        for (int j = 0; j < 2; j++)
            chooser.characterClass[j] = new CharacterClass { characterPad = Button("Character" + j, characters, -6, 8 - 3 * j, "idleEdit", "walkEdit") };

        // Stage selector: 20 pads in rows of five from (-3, 8), each with a blank label.
        var stages = Panel("StageSelectorNull", 0, false);
        stages.Add<AudioSource>();
        var selector = stages.Add<StageSelector>();
        selector.stageLockedTeksture = Tex("stageLocked");
        selector.stageUnLockedTeksture = Tex("stageUnlocked");
        selector.stageAudioClip = Sound("stage");
        selector.warningAudioClip = Sound("warning");
        selector.stageClass = new StageClass[20];
        for (int i = 0; i < 20; i++)
        {
            var pad = Button("Stage" + i, stages, -3 + 3 * (i % 5), 8 - 3 * (i / 5), "TitleScreenAnimacija1");
            selector.stageClass[i] = new StageClass { stagePad = pad, stageTextMesh = Obj("number", pad.gameObject).Text() };
        }
    }
}
