using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the host on a fresh PlayerPrefs file and fresh objects, then plays
/// its scenes by clicks, the back key, animator states and the clock.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter previous = Console.Out;

    protected GameTest()
    {
        Console.SetOut(console);
        PlayerPrefs.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs"));
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() { Console.SetOut(previous); }

    /// <summary>Sets saved preferences ("Key=1 Other=2"), then starts the game as on a phone.</summary>
    protected void Launch(string prefs = "")
    {
        Engine.Reset();
        foreach (var pair in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        Scenes.Start();
        Engine.Step();
    }

    /// <summary>Picks a level on the selection screen and starts it from the briefing.</summary>
    protected Gameplay StartLevel(int level, string prefs = "CameraTutorial=1")
    {
        Launch("UNLOCKED_LEVELS=" + level + " " + prefs);
        Assert.True(Host.Tap(level.ToString()));
        Assert.True(Host.Tap("Briefing/Play"));
        return Game;
    }

    protected static Gameplay Game { get { return Host.Find("Gameplay").GetComponent<Gameplay>(); } }
    protected static bool Active(string path) { return Host.Find(path).activeInHierarchy; }
    protected static string Text(string path) { return Host.Find(path).GetComponent<Text>().text; }
    protected static T Part<T>(string path) { return Host.Find(path).GetComponent<T>(); }
    protected string Output { get { return console.ToString(); } }

    protected static void Tap(params string[] paths)
    {
        foreach (var path in paths) Assert.True(Host.Tap(path), path + " ignored the tap");
    }

    /// <summary>Brings a cooked dish into the chef's free hand the way a player makes it.</summary>
    protected static void Cook(string recipe)
    {
        switch (recipe)
        {
            case "GlazedDonut":
                Tap("Foods/GlazedDonut", "Stoves/Cooker1");
                Host.Wait(6f);
                Tap("Stoves/Cooker1");
                break;
            case "StrawberryDonut":
                Tap("Foods/StrawberryDonut", "Tables/SlicingTable1");
                Host.Wait(4.5f);
                Tap("Tables/SlicingTable1", "Stoves/Cooker2");
                Host.Wait(6f);
                Tap("Stoves/Cooker2");
                break;
            case "Churo":
                Tap("Foods/Churo", "Stoves/Karahi1");
                Host.Wait(6f);
                Tap("Stoves/Karahi1");
                break;
            case "Shake":
                Tap("Foods/Shake", "Tables/MixingTable1");
                Host.Wait(4.5f);
                Tap("Tables/MixingTable1", "Stoves/Tawa1");
                Host.Wait(6f);
                Tap("Stoves/Tawa1");
                break;
            default:
                throw new ArgumentException(recipe);
        }
    }

    /// <summary>Cooks two GlazedDonuts at once and brings them into both hands.</summary>
    protected static void CookTwoGlazedDonuts()
    {
        Tap("Foods/GlazedDonut", "Stoves/Cooker1", "Foods/GlazedDonut", "Stoves/Cooker2");
        Host.Wait(6f);
        Tap("Stoves/Cooker1", "Stoves/Cooker2");
    }

    /// <summary>Serves the one customer of a level-one game and waits for the level's end.</summary>
    protected static void ServeLevelOne()
    {
        Cook("GlazedDonut");
        Tap("Customers/Middle");
        Host.Wait(6f);
    }
}
