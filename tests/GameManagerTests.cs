/*
 * Checks the start-up bookkeeping that scene 0's GameManager does, by booting a Session on a prefs
 * file of its own and reading back both that file and the log lines the Session writes into lines.
 * Start boots the game and lets one second pass before the test reads anything. Several Starts in
 * one test share the file and the list, which is how saved values and launch counts carry over
 * from one start to the next.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// GameScript on the persistent GameManager, run from the start command: first start, saved
// progress across restarts, launch counting with ad pacing, and the back button.
public class GameManagerTests
{
    readonly List<string> lines = new List<string>();
    readonly string prefs = Path.GetTempFileName();

    /// <summary>
    /// GetTempFileName creates the file, so it is deleted here to make the first Start a true first
    /// launch with no saved values.
    /// </summary>
    public GameManagerTests() => File.Delete(prefs);

    Session Start()
    {
        var s = new Session(prefs, output: lines.Add);
        s.Wait(1);
        return s;
    }

    static GameScript Game => GameObject.Find("GameManager").GetComponent<GameScript>();

    [Fact]
    public void FirstStartWritesDefaultsAndLaterStartsReadTheSavedValues()
    {
        Start().Quit();
        var saved = File.ReadAllLines(prefs);
        foreach (var line in new[] { "gamePrvoPokretanje20=1", "gameBestScore=0", "gameDifficulty=0", "gameSound=1", "gameMusic=1", "gameLife=3" })
            Assert.Contains(line, saved);
        // Edits only the Gold and gameDifficulty lines of the saved file; the next Start must pick
        // up 777 and 2 and keep gameLife at its saved 3.
        File.WriteAllLines(prefs, saved.Select(l => l.StartsWith("Gold=") ? "Gold=777" : l.StartsWith("gameDifficulty=") ? "gameDifficulty=2" : l));
        Start();
        Assert.Equal((777, 2, 3), (Game.gameGold, Game.gameDifficulty, Game.gameLife));
    }

    [Fact]
    public void EveryStartCountsAndAnAdFollowsEnoughLaunches()
    {
        // Three launches count 1 to 3 and show no ad; the fourth shows the first interstitial and
        // records 4 as the launch of the last ad.
        for (int i = 0; i < 3; i++) Start().Quit();
        Assert.DoesNotContain("[ads] showInterstitial", lines);
        var s = Start();
        Assert.Equal(1, lines.Count(l => l == "[ads] showInterstitial"));
        Assert.Equal((4, 4), (Game.numberOfGameStarts, Game.numberOfGameStartsWhenLastChartboost));
        // Each pause-resume round adds one start: five rounds reach 9 with no new ad, and the
        // sixth reaches 10, six after the last ad, and shows the second.
        for (int i = 0; i < 5; i++)
        {
            s.Do("pause");
            s.Do("resume");
        }
        Assert.Equal(1, lines.Count(l => l == "[ads] showInterstitial"));
        s.Do("pause");
        s.Do("resume");
        Assert.Equal(2, lines.Count(l => l == "[ads] showInterstitial"));
        Assert.Equal((10, 10), (Game.numberOfGameStarts, Game.numberOfGameStartsWhenLastChartboost));
        Assert.Equal(6, lines.Count(l => l == "[ads] pause False"));
        s.Quit();
        Assert.Contains("[ads] destroy", lines);
        Assert.Contains("numberOfGameStarts=10", File.ReadAllLines(prefs));
    }

    [Fact]
    public void BackButtonQuitsOnAndroid()
    {
        var s = Start();
        // On Android the back key logs onBackPressed and then quits, and Do returns false; with
        // the platform set to iPhone the same key returns true.
        Assert.False(s.Do("key escape"));
        Assert.Equal(new[] { "[ads] onBackPressed", "[quit]" }, lines.SkipWhile(l => l != "[ads] onBackPressed").Take(2));
        s = Start();
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.True(s.Do("key escape"));
    }
}
