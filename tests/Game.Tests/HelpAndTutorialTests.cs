/*
 * Drives the menus through their own buttons and UI_Manage messages to check two flows: the help
 * screen opened from the main menu and closed again, and the tutorial pages the career hub shows
 * on a first visit. Both tests build on MenuTest, whose Click waits out a whole screen transition,
 * so each assertion sees a settled screen. The tutorial test writes the saved career state before
 * it navigates, because the hub reads that state when it is shown.
 */
using UnityEngine;
using Xunit;

/// <summary>The help screen and a screen's first-time tutorial pages.</summary>
public class HelpAndTutorialTests : MenuTest
{
    [Fact]
    public void HelpOpensFromTheMenuAndBackReturnsThere()
    {
        Click(UI_MainMenu.instance.bt_Help);
        Assert.True(Manage.uiHelpCreator.IsShowing());
        Assert.False(Manage.uiMainMenuCreator.IsShowing());

        Click(UI_Help.instance.bt_Back);
        Assert.False(Manage.uiHelpCreator.IsShowing());
        Assert.True(Manage.uiMainMenuCreator.IsShowing());
        // Career being Normal again shows that the menu's buttons were re-enabled on return, not
        // only made visible.
        Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);
        Assert.Empty(errors);
    }

    // A touch that ends, as the hub waits for to turn a tutorial page.
    private static void TouchEnded()
    {
        // The touch lands at the middle of the 800x480 screen, and two frames pass so the page
        // change is done before the next assertion.
        EngineHost.AddTouch(TouchPhase.Ended, new Vector2(400, 240), Vector2.zero);
        EngineHost.RunFrames(2);
    }

    [Fact]
    public void TheCareerHubsFirstVisitPagesItsTutorialByTouchAndThenGivesTheHubBack()
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        // Tutorials are switched on and a club is chosen with fresh scores and initial team data,
        // so the hub has its data when it decides to page its tutorial.
        GameData.SaveSettingTutorials(true);
        GameData.SaveMyClubTeamNumber(4);
        GameData.ClearClubAllScoreAndResplitGroup();
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(4));
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UICareer);

        UI_Tutorial tutorial = UI_Tutorial.instance;
        Assert.True(Manage.uiTutorialCreator.IsShowing());
        Assert.Equal(StringName.PromptTutorials[0, 0], tutorial.guiText1.text);
        // One bright area: the panel right of it starts at its right edge; the finger is on its spot.
        Assert.Equal(0.977f, tutorial.guiTexture3.transform.position.x, 3);
        Assert.False(tutorial.guiTexture5.gameObject.active);
        Assert.Equal(0.73f, tutorial.objectFinger.transform.position.x, 3);
        // While the tutorial is up, the hub's own Back is disabled, so a touch only turns the
        // page.
        Assert.Equal(ButtonState.Disable, MonoInstance<UI_Career>.instance.bt_Back.buttonState);

        TouchEnded();
        Assert.Equal(StringName.PromptTutorials[1, 0], tutorial.guiText1.text);
        Assert.Equal(0.17f, tutorial.objectFinger.transform.position.y, 3);

        TouchEnded();
        Assert.Equal(StringName.PromptTutorials[2, 0], tutorial.guiText1.text);
        Assert.True(tutorial.guiTexture2.gameObject.active && tutorial.objectFinger.active);

        TouchEnded();
        Assert.False(Manage.uiTutorialCreator.IsShowing());
        Assert.True(Manage.uiCareerCreator.IsShowing());
        // After the last page, the shown flag is saved and the hub's Back is enabled again.
        Assert.True(GameData.ReadTutorialCareerHasShown());
        Assert.Equal(ButtonState.Normal, MonoInstance<UI_Career>.instance.bt_Back.buttonState);
        Assert.Empty(errors);
    }
}
