// Test helper: each test starts as a new process would, from a fresh player on its own data
// folder, with the game's static state (singletons, EventManager's events) back at its start.
using System;
using System.IO;
using System.Reflection;
using UnityStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Launch
{
    public static string NewDataFolder()
    {
        string lFolder = Path.Combine(Path.GetTempPath(), "horse-race-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(lFolder);
        return lFolder;
    }

    /// <summary>A new launch on pDataFolder: the player and the game's statics start afresh.</summary>
    public static void Fresh(string pDataFolder)
    {
        Player.Reset(pDataFolder);
        foreach (Type lType in typeof(GameHandler).Assembly.GetTypes())
        {
            if (lType.IsGenericTypeDefinition)
                continue;
            foreach (FieldInfo lField in lType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!lField.IsLiteral && !lField.IsInitOnly)
                    lField.SetValue(null, lField.FieldType.IsValueType ? Activator.CreateInstance(lField.FieldType) : null);
            lType.TypeInitializer?.Invoke(null, null);
        }
    }
}
