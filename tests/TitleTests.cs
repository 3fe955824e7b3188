/*
 * The title screen is tested by starting a fresh Session on a temp prefs file that holds the
 * chosen key=value lines, then waiting two seconds for scene 1. Tap adds a 0.1 s pause after each
 * tap, Open adds a further second for a panel's clip, and ToStages chains the main menu, the
 * saved-game warning and a character pad into the stage selector. Checks read TextMesh labels,
 * animation states, PlayerPrefs and the session's output lines, where a line starting "cannot"
 * marks a tap the host refused. Restart opens a new session on the same file so a test can see
 * what was saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The title screen's jobs (scene 1), played from the start as the host runs them.
public class TitleTests
{
    /// <summary>
    /// Prefs with canContiniueGame set and gameFinishedLevel at 10; tests append lines to it or
    /// replace the 10 to vary the saved game.
    /// </summary>
    const string Saved = "gamePrvoPokretanje20=1\ncanContiniueGame=1\ngameLife=1\ngameFinishedLevel=10\n";
    readonly List<string> lines = new List<string>();
    Session s;
    /// <summary>
    /// Held so Restart can reopen the very file the last Start wrote.
    /// </summary>
    string file;

    // Starts the game on a prefs file holding these lines and waits for the title.
    void Start(string prefs = "", int width = 1280, int height = 800)
    {
        // Each Start writes a new temp file, so a second Start in one test does not read what the
        // first one saved.
        file = Path.GetTempFileName();
        File.WriteAllText(file, prefs);
        Restart(width, height);
    }

    void Restart(int width = 1280, int height = 800)
    {
        // The new Session replaces the old one, but lines keeps collecting across sessions until a
        // test clears it.
        s = new Session(file, width, height, output: lines.Add);
        s.Do("wait 2");
    }

    void Tap(string path)
    {
        s.Do("tap " + path);
        s.Do("wait 0.1");
    }

    // Taps a pad that brings a panel in, and waits for its clip to end.
    void Open(string path)
    {
        Tap(path);
        s.Do("wait 1");
    }

    // From the main menu, through the warning of a saved game, to the stage selector.
    void ToStages()
    {
        Open("Stara Tabla/StaraTablaGroup/newgame");
        Open("3DWarning/3DtextContinue");
        Open("CharacterSelectorNull/Character0");
        s.Do("wait 0.5");
    }

    static GameObject Find(string path) => GameObject.Find(path);
    static string Text(string path) => Find(path).GetComponent<TextMesh>().text;
    static bool Playing(string path, string clip) => Find(path).animation.IsPlaying(clip);
    static GameScript Game => Find("GameManager").GetComponent<GameScript>();
    /// <summary>
    /// Counts exact matches only, which is how a test shows a pad answered once per tap.
    /// </summary>
    int Count(string line) => lines.Count(l => l == line);

    [Fact]
    public void StartShowsSavedLabelsAndBestScoreAtEveryScreenSize()
    {
        // Lines are cleared each round, so the checks for a size see only that size's run.
        foreach (var (w, h) in new[] { (1280, 800), (1024, 768), (800, 480), (1920, 1080) })
        {
            lines.Clear();
            Start("gamePrvoPokretanje20=1\ngameBestScore=1234\ngameSound=1\ngameDifficulty=1\n", w, h);
            // The "show" command writes the scene name and then each label as an indented "path:
            // text" line, which the asserts below match.
            s.Do("show");
            Open("Stara Tabla/StaraTablaGroup/how to play");
            s.Do("tap HowToPlay/3DtextTouchToContinue");
            Assert.Contains("scene 1 title", lines);
            Assert.Contains("  BestScoreNull/BestScoreObject/3DtextBestScore: 1234", lines);
            Assert.Contains("  3DOptions/3DtextMusic: Off", lines);
            Assert.Contains("  3DOptions/3DtextSound: On", lines);
            Assert.Contains("  3DOptions/3DtextDifficulty: easy", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("cannot"));
            Assert.Equal(0, Engine.exceptionCount);
        }
    }

    [Fact]
    public void OptionsFlipInMemoryAndBackSavesThem()
    {
        Start();
        Tap("3DOptions/3DtextMusic");
        // Before the options panel is opened its pads are off screen, so the host refuses the tap
        // and logs why.
        Assert.Contains("cannot touch 3DOptions/3DtextMusic: off screen", lines);
        Open("Stara Tabla/StaraTablaGroup/options");
        Tap("3DOptions/3DtextMusic");
        Tap("3DOptions/3DtextSound");
        var labels = new List<string>();
        for (int i = 0; i < 4; i++)
        {
            Tap("3DOptions/3DtextDifficulty");
            labels.Add(Text("3DOptions/3DtextDifficulty"));
        }
        // From empty prefs the first tap gives hard, and the cycle hard, easy, normal wraps so the
        // fourth tap is hard again.
        Assert.Equal(new[] { "hard", "easy", "normal", "hard" }, labels);
        Assert.Equal(("Off", "Off"), (Text("3DOptions/3DtextMusic"), Text("3DOptions/3DtextSound")));
        // The toggles act on the audio at once, while the saved gameMusic stays 1 until Back
        // writes the prefs.
        Assert.False(Find("GUICamera").GetComponent<AudioSource>().enabled);
        Assert.Equal(0, Find("Stara Tabla").GetComponent<AudioSource>().volume);
        Assert.Equal(1, PlayerPrefs.GetInt("gameMusic"));

        Tap("3DOptions/3DtextBack");
        Assert.Equal((0, 0, 2), (PlayerPrefs.GetInt("gameSound"), PlayerPrefs.GetInt("gameMusic"), PlayerPrefs.GetInt("gameDifficulty")));
        // Restarting on the same file shows the saved Off and hard are loaded back into the
        // labels.
        Restart();
        Assert.Equal("Off", Text("3DOptions/3DtextMusic"));
        Assert.Equal("hard", Text("3DOptions/3DtextDifficulty"));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void HowToPlayShowsThreePhotosThenReturnsToTheMainMenuAndOpensAgain()
    {
        Start();
        // Read once; the photos are checked in array order, one per tap.
        var photos = Find("TitleScreen").GetComponent<TitleScreenControl>().touchMenuPhoto;
        for (int visit = 0; visit < 2; visit++)
        {
            Open("Stara Tabla/StaraTablaGroup/how to play");
            for (int i = 0; i < 3; i++)
            {
                Tap("HowToPlay/3DtextTouchToContinue");
                Assert.True(photos[i].animation.IsPlaying("SlideshowAnim"));
                s.Do("wait 1");
            }
            // The fourth tap after the three photos sends the panel to x −36.
            Tap("HowToPlay/3DtextTouchToContinue");
            s.Do("wait 0.3");
            Assert.Equal(-36, Find("HowToPlay").transform.position.x);
        }
        Assert.DoesNotContain(lines, l => l.StartsWith("cannot"));
        // After two visits the options pad still answers, which shows the main menu came back each
        // time.
        Open("Stara Tabla/StaraTablaGroup/options");
        Tap("3DOptions/3DtextMusic");
        Assert.Equal("Off", Text("3DOptions/3DtextMusic"));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void NewGameAsksFirstOnlyWhenAGameIsSaved()
    {
        // With no save, New Game goes straight to the character selector and sets gameNewGame.
        Start();
        Tap("Stara Tabla/StaraTablaGroup/newgame");
        Assert.True(Playing("CharacterSelectorNull", "TitleScreen1Options"));
        Assert.True(Game.gameNewGame);

        // With a save, the warning comes first; Main Menu moves it to x −36 and leaves
        // canContiniueGame at 1, and Continue goes on to the characters.
        Start(Saved);
        Open("Stara Tabla/StaraTablaGroup/newgame");
        Assert.False(Playing("CharacterSelectorNull", "TitleScreen1Options"));
        Open("3DWarning/3DtextMainMenu");
        Assert.Equal(-36, Find("3DWarning").transform.position.x);
        Assert.Equal(1, PlayerPrefs.GetInt("canContiniueGame"));
        Open("Stara Tabla/StaraTablaGroup/newgame");
        Tap("3DWarning/3DtextContinue");
        Assert.True(Playing("CharacterSelectorNull", "TitleScreen1Options"));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void PlayResumesTheSaveStartsNewOrReloadsAfterTheLastLevel()
    {
        Start(Saved);
        // A save with levels left makes Play load scene 2 with resume on.
        Tap("Stara Tabla/StaraTablaGroup/play");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Game.gameResume);

        // With no save, Play opens character selection instead.
        Start();
        Tap("Stara Tabla/StaraTablaGroup/play");
        Assert.True(Playing("CharacterSelectorNull", "TitleScreen1Options"));

        lines.Clear();
        // With 82 levels finished, Play loads scene 0 again, so its splash line appears a second
        // time after the one from start-up.
        Start(Saved.Replace("=10", "=82"));
        Tap("Stara Tabla/StaraTablaGroup/play");
        Assert.Equal(2, Count("[scene] 0 splash"));
    }

    [Fact]
    public void StoreSocialAndServicePadsAnswerOncePerTap()
    {
        Start();
        // Two rounds over five pads; each logs exactly one line per tap, so every count below is
        // 2.
        string[] pads = { "more apps", "facebook", "twitter", "leaderboard", "achievements" };
        for (int i = 0; i < 2; i++)
            foreach (var pad in pads) Tap("Stara Tabla/StaraTablaGroup/" + pad);
        Assert.Equal(2, Count("[ads] showMoreApps"));
        Assert.Equal(2, Count("[url] http://social.example/game-page"));
        Assert.Equal(2, Count("[url] market://details?id=com.example.game"));
        Assert.Equal(2, Count("[play games] leaderboard view"));
        Assert.Equal(2, Count("[play games] achievements view"));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void CharacterPadPicksWalksAndBringsTheStages()
    {
        Start();
        Open("Stara Tabla/StaraTablaGroup/newgame");
        // Character 1 then 0: each tap sets gameCharacter and plays that character's walk clip,
        // and half a second later the character selector leaves as the stages come in.
        foreach (int j in new[] { 1, 0 })
        {
            Tap("CharacterSelectorNull/Character" + j);
            Assert.Equal(j, Game.gameCharacter);
            Assert.True(Playing("CharacterSelectorNull/Character" + j, "walkEdit"));
        }
        s.Do("wait 0.5");
        Assert.True(Playing("CharacterSelectorNull", "TitleScreen2Options"));
        Assert.True(Playing("StageSelectorNull", "TitleScreen1Options"));
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void OnlyUnlockedStagesStartAndSetUpTheirRun()
    {
        // Five finished stages leave Stage4 unlocked and Stage5 locked, and a tap on the locked
        // one keeps scene 1 with finished level still 10.
        Start(Saved + "gameFinishedStage=5\n");
        ToStages();
        Assert.Equal("stageUnlocked", Find("StageSelectorNull/Stage4").renderer.material.mainTexture.name);
        Assert.Equal("stageLocked", Find("StageSelectorNull/Stage5").renderer.material.mainTexture.name);
        Tap("StageSelectorNull/Stage5");
        s.Do("wait 0.5");
        Assert.Equal((1, 10), (Application.loadedLevel, Game.gameFinishedLevel));

        // Stage3 sets finished level 14 and three lives, saves them along with weapon 15 bought
        // and unlocked, and loads the shop without resume.
        Tap("StageSelectorNull/Stage3");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal((14, 3), (Game.gameFinishedLevel, Game.gameLife));
        Assert.Equal((14, 1, 0), (PlayerPrefs.GetInt("gameFinishedLevel"), PlayerPrefs.GetInt("weapon15Buyed"), PlayerPrefs.GetInt("weapon15Locked")));
        Assert.False(Game.gameResume);
    }
}
