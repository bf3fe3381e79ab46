using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install in a fresh process would: an empty world, empty PlayerPrefs, the
/// game's static fields as at start, a fixed seed; then it plays through the example's own scenes.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "shooting-range-tests-" + Environment.ProcessId + ".json");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("STANDIN_PREFS", prefsFile);
        Environment.SetEnvironmentVariable("STANDIN_INTERNET", null);
        Host.Reset();
        PlayerPrefs.DeleteAll();
        ResetStatics();
        UnityEngine.Random.InitState(1);
        Scenes.Register();
    }

    /// <summary>The game's static fields as a new process has them.</summary>
    static readonly (FieldInfo field, object value)[] initial = typeof(LevelManagerScript).Assembly.GetTypes()
        .Where(t => !t.Name.StartsWith("<"))
        .Select(t => { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t; })
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToArray();

    static void ResetStatics()
    {
        foreach (var (field, value) in initial) field.SetValue(null, value);
    }

    public void Dispose()
    {
        Assert.Empty(Host.Errors);
        Host.Reset();
    }

    protected static LevelManagerScript LM { get { return LevelManagerScript.Instance; } }
    protected static NotificationMenuScript Briefing { get { return LM.notificationMenu.GetComponent<NotificationMenuScript>(); } }

    /// <summary>Starts the game as the device does: scene 0, which opens scene 1.</summary>
    protected static void StartGame()
    {
        Host.LoadScene(0);
        Host.Wait(0.5f);
    }

    /// <summary>Ends this process's run and starts the game again, keeping only what is saved.</summary>
    protected static void Restart()
    {
        Host.Shutdown();
        Host.Reset();
        ResetStatics();
        Scenes.Register();
        StartGame();
    }

    protected static void Click(string name)
    {
        Assert.Equal(string.Empty, Player.Click(name));
    }

    protected static void Clicks(params string[] names)
    {
        foreach (string name in names) Click(name);
    }

    protected static string Screen() { return Player.Show(); }

    protected static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }

    protected static bool Reported(string line) { return Host.Reports.Contains(line); }

    /// <summary>The carousel's index of the gun on show.</summary>
    protected static int Gun { get { return (int)typeof(UIScript).GetField("weaponID", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); } }

    /// <summary>From the main menu to the briefing of a level with the carousel's gun at index gun.</summary>
    protected static void Brief(int gun, int level = 1)
    {
        Click("Play");
        while (Gun != gun) Click("NextGun");
        Clicks("Choose", "Level" + level);
    }

    /// <summary>From the main menu to a round whose gun is up and ready to fire.</summary>
    protected static void StartRound(int gun = 0, int level = 1)
    {
        Brief(gun, level);
        Click("Start");
        Ready();
    }

    protected static void Ready()
    {
        for (int i = 0; i < 600 && !(LM.canFire && !LM.gunScript.reloading); i++) Host.Frame();
        Assert.True(LM.canFire, "the gun never got ready");
    }

    protected static Vector2 Offset()
    {
        return (Vector2)LM.gunScript.gunBarrel.transform.position - (Vector2)LM.precisionTarget.GetComponent<Collider2D>().bounds.center;
    }

    /// <summary>Holds the stick toward the point offset from the target's centre until the barrel is on it.</summary>
    protected static void Aim(float dx = 0, float dy = 0)
    {
        Ready();
        Host.Wait(0.1f);
        for (int i = 0; i < 1200; i++)
        {
            Vector2 d = Offset() - new Vector2(dx, dy);
            float distance = Vector2.Distance(d, Vector2.zero);
            if (distance < 0.005f) break;
            Player.Stick(-d.x / distance, -d.y / distance);
            Host.Frame();
        }
        Player.Stick(0, 0);
    }

    /// <summary>Aims at the centre and fires, shots times.</summary>
    protected static void Shoot(int shots, float dx = 0, float dy = 0)
    {
        for (int i = 0; i < shots; i++)
        {
            Aim(dx, dy);
            Click("Fire");
        }
    }

    /// <summary>Lets the round end and its panel come up.</summary>
    protected static void EndOfRound() { Host.Wait(2f); }
}
