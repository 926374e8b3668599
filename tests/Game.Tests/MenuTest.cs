using System;
using UnityEngine;

/// <summary>
/// The menu scene on a saved game that the first start has imported, started through GameLoading
/// with the program's own scene table; screens are then driven through UI_Manage and their buttons.
/// </summary>
public abstract class MenuTest : GameTest
{
    protected MenuTest()
    {
        // Today's award collected and the offer closed, so no pop-up covers the menu.
        GameData.SaveAwardLastLoginTime(DateTime.Now.Date.Ticks);
        GameData.SaveIsFirstTimeStartGameForEveryDayLogin(false);
        GameData.SaveLimitedTimeHasCancel(true);
        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_UI;
        EngineHost.Scenes.Clear();
        Program.FillSceneTable();
        Application.LoadLevel("GameLoading");
        EngineHost.RunFrames(10);
    }

    public override void Dispose()
    {
        EngineHost.Scenes.Clear();
        base.Dispose();
    }

    /// <summary>A screen change: the loading screen fades in (2 s), the new screen is built, and it fades out.</summary>
    private const int TransitionFrames = 120;

    protected static UI_Manage Manage { get { return UI_Manage.GetInstance(); } }

    /// <summary>Shows a screen as the screens themselves do, and lets its transition finish.</summary>
    protected static void Navigate(UI_Manage_Message hide, UI_Manage_Message show)
    {
        Manage.HandleMessage(hide, show);
        EngineHost.RunFrames(TransitionFrames);
    }

    /// <summary>A finger put down at one place, moved to another (if it differs), and lifted there.</summary>
    protected static void Touch(Vector2 from, Vector2 to)
    {
        EngineHost.AddTouch(TouchPhase.Began, from, Vector2.zero);
        EngineHost.RunFrames(1);
        if ((to - from).sqrMagnitude > 0f)
        {
            EngineHost.AddTouch(TouchPhase.Moved, to, to - from);
            EngineHost.RunFrames(1);
        }
        EngineHost.AddTouch(TouchPhase.Ended, to, Vector2.zero);
        EngineHost.RunFrames(1);
    }

    /// <summary>A click on the button, as MyButton reports a touch that began and ended on it.</summary>
    protected static void Click(MyButton button)
    {
        button.isClick = true;
        EngineHost.RunFrames(TransitionFrames);
    }
}
