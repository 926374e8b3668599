/*
 * A theory that presses each main-menu button and checks the saved game mode, the UI level and the
 * screen shown. Choices pairs each button with its expected mode and a check of the screen it
 * opens: Career and World Cup lead to the high-level chooser, and Quick Play to team selection.
 * Before pressing, the test saves Quick Play as the mode so the other two cases show a change. It
 * also starts at the Low level, so the switch to High can be seen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The main menu's choices, driven through UI_Manage as the game drives them.</summary>
public class UI_MainMenuTests : GameTest
{
    public static IEnumerable<object[]> Choices()
    {
        Func<UI_MainMenu, MyButton> career = m => m.bt_Career;
        Func<UI_MainMenu, MyButton> worldCup = m => m.bt_WorldCup;
        Func<UI_MainMenu, MyButton> quickPlay = m => m.bt_QuickPlay;
        Func<UI_Manage, bool> clubChooser = u => u.uiChooseClubOrCountry_HighLevelCreator.IsShowing();
        Func<UI_Manage, bool> selectTeams = u => u.uiSelectTeamCreator.IsShowing();
        yield return new object[] { career, GameMode.GM_Club, clubChooser };
        yield return new object[] { worldCup, GameMode.GM_Country, clubChooser };
        yield return new object[] { quickPlay, GameMode.GM_QuickPlay, selectTeams };
    }

    [Theory]
    [MemberData(nameof(Choices))]
    public void AChoiceSavesTheModeAndLevelAndShowsItsScreen(Func<UI_MainMenu, MyButton> button, GameMode mode, Func<UI_Manage, bool> isShowing)
    {
        // Today's award collected and the offer closed, so no pop-up covers the menu.
        GameData.SaveAwardLastLoginTime(DateTime.Now.Date.Ticks);
        GameData.SaveIsFirstTimeStartGameForEveryDayLogin(false);
        GameData.SaveLimitedTimeHasCancel(true);
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_QuickPlay);
        UI_Manage.uiUsingUILevel = UsingUILevel.Low;
        EngineHost.Scenes["Menu"] = () => new GameObject("UI_Manage", typeof(UI_Manage));
        Application.LoadLevel("Menu");
        EngineHost.RunFrames(1);
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIMainMenu);
        EngineHost.RunFrames(1);

        // The button is marked clicked directly, and the 120 frames give the menu time to act and
        // to change screens.
        button(UI_MainMenu.instance).isClick = true;
        EngineHost.RunFrames(120);

        Assert.Equal(mode, GameData.ReadCurrentSelectWhichGameMode());
        Assert.Equal(UsingUILevel.High, UI_Manage.uiUsingUILevel);
        Assert.True(isShowing(UI_Manage.GetInstance()));
        Assert.False(UI_Manage.GetInstance().uiMainMenuCreator.IsShowing());
    }
}
