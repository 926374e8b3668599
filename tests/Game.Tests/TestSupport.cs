using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine and an empty saved game, and sees what the game logs.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly List<string> errors = new List<string>();
    protected readonly List<string> logs = new List<string>();

    protected GameTest()
    {
        EngineHost.Reset();
        EngineHost.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        EngineHost.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".txt");
        UnityEngine.Random.seed = 12345;
        // The choosers open on the first club, as at the program's start.
        UI_ChooseClubOrCountryList.CurrentShowNumber = 0;
        UI_ChooseClubOrCountryList_HighLevel.CurrentShowNumber = 0;
        Application.RegisterLogCallback((condition, stackTrace, type) =>
        {
            logs.Add(condition);
            if (type == LogType.Exception || type == LogType.Error)
                errors.Add(condition + "\n" + stackTrace);
        });
    }

    public virtual void Dispose()
    {
        Application.RegisterLogCallback(null);
        AndroidUnityInteract.IsTVModeGame = false;
        EngineHost.Reset();
        if (File.Exists(EngineHost.PlayerPrefsPath))
            File.Delete(EngineHost.PlayerPrefsPath);
    }

    /// <summary>A key pressed for a frame, as a key of the keyboard or the TV remote, then a frame to act on it.</summary>
    protected static void Press(KeyCode key)
    {
        EngineHost.SetKey(key, true);
        EngineHost.RunFrames(1);
        EngineHost.SetKey(key, false);
        EngineHost.RunFrames(1);
    }

    /// <summary>Runs frames until the condition holds, at most the given number.</summary>
    protected static bool RunUntil(System.Func<bool> condition, int maxFrames)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (condition())
                return true;
            EngineHost.RunFrames(1);
        }
        return condition();
    }
}
