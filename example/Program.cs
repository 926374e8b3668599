// The host's part: it fills the engine stand-in's scene table with each scene's root scripts,
// loads GameLoading and runs frames; the game prints what it logs. Options give the input a person
// would give the screens where they cannot be operated on blank placeholders, written through the
// game's own GameData calls.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    private const string Usage =
        "usage: Example [--prefs FILE] [--frames N] [--tv] [--match MYCLUB OPPCLUB [--half 0-6] [--stick ANGLE] [--pass-every SECONDS]]";

    public static int Main(string[] args)
    {
        string prefs = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        int frames = 300;
        int myClub = -1, oppClub = -1, half = 0;
        float stickAngle = -1f, passEvery = 0f;
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--prefs": prefs = args[++i]; break;
                    case "--frames": frames = int.Parse(args[++i]); break;
                    case "--match": myClub = int.Parse(args[++i]); oppClub = int.Parse(args[++i]); break;
                    case "--half": half = int.Parse(args[++i]); break;
                    case "--stick": stickAngle = float.Parse(args[++i]); break;
                    case "--pass-every": passEvery = float.Parse(args[++i]); break;
                    case "--tv": AndroidUnityInteract.IsTVModeGame = true; break;
                    default: throw new ArgumentException(args[i]);
                }
            }
        }
        catch (Exception)
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }

        EngineHost.PlayerPrefsPath = prefs;
        Console.WriteLine("Saved game: " + prefs + (File.Exists(prefs) ? " (found)" : " (new)"));
        FillSceneTable();

        Application.LoadLevel("GameLoading");
        EngineHost.RunFrames(10);
        if (myClub < 0)
        {
            EngineHost.RunFrames(frames);
            Console.WriteLine(MonoInstance<UI_MainMenu>.instance != null ? "Main menu shown" : "Main menu not shown");
            PlayerPrefs.Save();
            return 0;
        }
        return PlayQuickMatch(myClub, oppClub, half, stickAngle, passEvery);
    }

    /// <summary>Each scene's root scripts, as the scenes hold them.</summary>
    public static void FillSceneTable()
    {
        EngineHost.Scenes["GameLoading"] = () => new GameObject("GameLoading", typeof(GameLoadingControl));
        EngineHost.Scenes["MenuScene"] = () =>
        {
            BuildUIManage();
            new GameObject("UISceneControl", typeof(UISceneControl));
            new GameObject("UISceneAudioControl", typeof(UISceneAudioControl));
            new GameObject("InputJoystickManager", typeof(InputJoystickManager));
            new GameObject("CameraLayer2", typeof(Camera)).tag = "CameraLayer2";
        };
        EngineHost.Scenes["PlayingScene"] = () =>
        {
            new GameObject("SoccerPitch", typeof(SoccerPitch));
            new GameObject("InputJoystickManager", typeof(InputJoystickManager));
        };
    }

    /// <summary>The menu scene's UI_Manage with the scene's own exit dialog and game window.</summary>
    public static void BuildUIManage()
    {
        UI_Manage manage = new GameObject("UI_Manage", typeof(UI_Manage)).GetComponent<UI_Manage>();
        manage.ui_ExitTheGame = HiddenWindow<UI_ExitTheGame>(manage);
        manage.uiGameWindow = HiddenWindow<UI_GameWindow>(manage);
    }

    /// <summary>
    /// The menu scene's own window under UI_Manage, hidden until the game shows it, as the scene
    /// holds it; its view (MenuScene/) gives its focus tree.
    /// </summary>
    private static T HiddenWindow<T>(UI_Manage manage) where T : Component
    {
        GameObject scenePart = (GameObject)Resources.Load("MenuScene/" + typeof(T).Name);
        scenePart.SetActive(false);
        GameObject window = (GameObject)UnityEngine.Object.Instantiate(scenePart);
        window.transform.parent = manage.transform;
        return window.GetComponent<T>();
    }

    /// <summary>
    /// What the main menu, the team and kit screens and the squad screen's Next would save for a
    /// quick-play match; then the match is loaded as the squad screen loads it.
    /// </summary>
    public static void StartQuickMatch(int myClub, int oppClub, int half)
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_QuickPlay);
        GameData.SaveQuickPlayMyTeamNumber(myClub);
        ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(myClub));
        GameData.SaveQucikPlayeOppsTeamNumber(oppClub);
        GameData.SaveQuickPlayGameTime(half);
        GameData.SaveQuick_PlayerMyTeamClothesNumber(1);
        GameData.SaveQuick_PlayerOppsTeamClothesNumber(2);

        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_Playing;
        // The screens between have hidden the main menu, which would otherwise read Escape in the
        // match, and the first start's pop-ups over it, which would read the remote.
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LoginAward, UI_Manage_Message.UMM_NULL);
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy, UI_Manage_Message.UMM_NULL);
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_NULL);
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Loading_GameLoadingScene);
        EngineHost.RunFrames(10);
    }

    /// <summary>A quick-play match, started as the menus start it and played to the end.</summary>
    private static int PlayQuickMatch(int myClub, int oppClub, int half, float stickAngle, float passEvery)
    {
        Console.WriteLine("Quick play: " + ResourcesName.ClubFlagString[myClub] + " v " + ResourcesName.ClubFlagString[oppClub]);
        int coinsBefore = GameData.ReadMySumCoins();
        StartQuickMatch(myClub, oppClub, half);

        float nextPass = passEvery;
        int playingFrames = 0;
        if (stickAngle >= 0f && AndroidUnityInteract.IsTVModeGame)
        {
            // The remote's stick held at this angle; "Vertical" is down positive, as
            // InputJoystickManager turns it round.
            EngineHost.SetAxis("Horizontal", Mathf.Sin(stickAngle * Mathf.Deg2Rad));
            EngineHost.SetAxis("Vertical", -Mathf.Cos(stickAngle * Mathf.Deg2Rad));
        }
        while (SoccerPitchData.pitchCurrentState != pitch_state.GameOver && !EngineHost.QuitRequested)
        {
            playingFrames = SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying ? playingFrames + 1 : 0;
            if (stickAngle >= 0f && playingFrames > 0 && !AndroidUnityInteract.IsTVModeGame)
            {
                // The stick held at this screen angle (0 up, 90 right) from its centre, put down
                // again whenever play restarts.
                Vector2 centre = UI_DoubleTouch.RockStartPosition;
                float rad = stickAngle * Mathf.Deg2Rad;
                EngineHost.AddTouch(playingFrames == 1 ? TouchPhase.Began : TouchPhase.Stationary,
                    new Vector2((centre.x + 0.08f * Mathf.Sin(rad)) * Screen.width, (centre.y + 0.08f * Mathf.Cos(rad)) * Screen.height), Vector2.zero);
            }
            // The pass button (the remote's A, pressed for a frame), once the match has been in
            // play for a moment.
            if (passEvery > 0f && Time.time >= nextPass && playingFrames > 10)
            {
                if (AndroidUnityInteract.IsTVModeGame)
                    EngineHost.SetKey(KeyCode.K, true);
                else
                    MonoInstance<UI_DoubleTouch>.instance.AButtonOnClicked(0.5f);
                nextPass = Time.time + passEvery;
            }
            EngineHost.RunFrames(1);
            EngineHost.SetKey(KeyCode.K, false);
        }
        EngineHost.RunFrames(60);
        Console.WriteLine(MonoInstance<UI_GameOver>.instance != null ? "Game-over screen shown" : "Game-over screen not shown");
        Console.WriteLine("Coins: " + coinsBefore + " -> " + GameData.ReadMySumCoins());
        PlayerPrefs.Save();
        return 0;
    }
}
