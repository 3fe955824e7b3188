using System.IO;
using UnityEngine;
using Xunit;

// Every scene the game loads is built by the host and runs without a script exception.
public class SceneTests
{
    [Fact]
    public void EverySceneLoadsThroughTheGameManagerAndRuns()
    {
        string prefs = Path.GetTempFileName();
        File.Delete(prefs);
        var s = new Session(prefs, output: line => { });
        Assert.Equal(0, Application.loadedLevel);
        for (int level = 1; level <= 82; level++)
        {
            if (level > 1) Application.LoadLevel(level);
            s.Wait(2);
            Assert.Equal(level, Application.loadedLevel);
            Assert.Single(Object.FindObjectsOfType(typeof(GameScript)));
            Assert.Equal(0, Engine.exceptionCount);
        }
    }
}
