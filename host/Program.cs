// The start: dotnet run --project host -- [--screen WxH] [--prefs FILE] [--landscape-device]
// then one command a line on standard input.
using System;

static class Program
{
    static void Main(string[] args)
    {
        int width = 1280, height = 800;
        string prefs = "playerprefs.txt";
        bool landscape = false;
        for (int i = 0; i < args.Length; i++)
            switch (args[i])
            {
                case "--screen":
                    var wh = args[++i].Split('x');
                    width = int.Parse(wh[0]);
                    height = int.Parse(wh[1]);
                    break;
                case "--prefs": prefs = args[++i]; break;
                case "--landscape-device": landscape = true; break;
            }
        var session = new Session(prefs, width, height, landscape);
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!session.Do(line)) return;
        session.Quit();
    }
}
