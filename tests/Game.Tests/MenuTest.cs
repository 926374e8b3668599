using System;
using System.Collections.Generic;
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

    /// <summary>
    /// Makes one row's button cover its list's viewport and the other rows take no room (the views
    /// give no layout), so a finger stays on that row while the list scrolls; returns the centre.
    /// </summary>
    protected static Vector2 OnlyRowInView(MyButton row, IEnumerable<MyButton> rows)
    {
        foreach (MyButton other in rows)
            other.transform.localScale = Vector3.zero;
        row.transform.position = new Vector3(0.5f, 0.5f, 0f);
        row.transform.localScale = Vector3.one;
        Rect view = row.guiTexture.GetScreenRect(row.renderCam);
        return new Vector2(view.x + view.width / 2, view.y + view.height / 2);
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
