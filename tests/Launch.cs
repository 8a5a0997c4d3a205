// Test helper: each test starts as a new process would, from a fresh player on its own data
// folder, with the game's static state (singletons, EventManager's events) back at its start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Launch
{
    // The game's static fields as a new process has them: value types at their first values,
    // references (singletons, events) null.
    private static Dictionary<FieldInfo, object> sInitial;

    /// <summary>What the game printed since the launch (platform requests, opened URLs).</summary>
    public static StringWriter Output { get; private set; }

    public static string NewDataFolder()
    {
        string lFolder = Path.Combine(Path.GetTempPath(), "horse-race-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(lFolder);
        return lFolder;
    }

    /// <summary>A new launch of the game through the start, up to the main menu.</summary>
    public static void Game(string pDataFolder, int pSeed = 1, eEXTERNAL_Build_Type pBuild = eEXTERNAL_Build_Type.Free,
        bool pOnline = false, int pRaceInterval = 12)
    {
        Fresh(pDataFolder);
        GameStart.GameScenes.RaceInterval = pRaceInterval;
        GameStart.Host.Start(pDataFolder, pSeed, pOnline, pBuild);
        // On a new data folder the timetable object reads a bet file that only a race writes.
        Assert.All(GameStart.Host.NewErrors(), e => Assert.StartsWith("HorseDataOnlineManager.OnApplicationPause", e));
    }

    /// <summary>Taps each item in turn; fails if one cannot be tapped.</summary>
    public static void Tap(params string[] pItems)
    {
        foreach (string lItem in pItems)
            Assert.True(GameStart.Host.Tap(lItem), "cannot tap " + lItem + "\n" + GameStart.Host.Screens());
    }

    /// <summary>Taps Race on the bet slip and lets the race run to its end.</summary>
    public static void Race()
    {
        Tap("Race");
        GameStart.Host.Wait(60f);
        Assert.NotNull(Screen<GameOverScreenManager>("GameOverScreen"));
    }

    /// <summary>The active screen of that name, or null.</summary>
    public static T Screen<T>(string pName) where T : UnityEngine.Component
    {
        UnityEngine.GameObject lScreen = UnityEngine.GameObject.Find(pName);
        return lScreen == null ? null : lScreen.GetComponent<T>();
    }

    /// <summary>A new launch on pDataFolder: the player and the game's statics start afresh.</summary>
    public static void Fresh(string pDataFolder)
    {
        Player.Reset(pDataFolder);
        Output = new StringWriter();
        Player.Output = Output;
        if (sInitial == null)
        {
            sInitial = new Dictionary<FieldInfo, object>();
            foreach (Type lType in typeof(GameHandler).Assembly.GetTypes())
                if (!lType.IsGenericTypeDefinition)
                    foreach (FieldInfo lField in lType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!lField.IsLiteral && !lField.IsInitOnly)
                            sInitial[lField] = lField.FieldType.IsValueType ? lField.GetValue(null) : null;
        }
        foreach (KeyValuePair<FieldInfo, object> lInitial in sInitial)
            lInitial.Key.SetValue(null, lInitial.Value);
    }
}
