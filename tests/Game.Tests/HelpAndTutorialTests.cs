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
        Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);
        Assert.Empty(errors);
    }

    // The screens that page a tutorial (career, store, squad, training, transfers, team
    // management) do not open on blank placeholders (see the report), so the overlay is paged
    // here through UI_Manage as they page it: each page's parameters, then the show message.
    private static void ShowPage(int textNumber, UITurialShowMode mode, bool finger)
    {
        UI_Tutorial.uiTutorialParameter.CurrentShowMode = mode;
        UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.54f, 0.41f);
        UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.98f, 0.86f);
        UI_Tutorial.uiTutorialParameter.textNumber = textNumber;
        UI_Tutorial.uiTutorialParameter.FingerShow = finger;
        UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.73f, 0.5f);
        Manage.HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
        EngineHost.RunFrames(2);
    }

    [Fact]
    public void TutorialPagesShowTheirTextAndAreasAndHidingGivesTheScreenUnderneathBack()
    {
        ShowPage(0, UITurialShowMode.ShowOneArea, true);
        UI_Tutorial tutorial = UI_Tutorial.instance;
        Assert.True(Manage.uiTutorialCreator.IsShowing());
        Assert.Equal(StringName.PromptTutorials[0, 0], tutorial.guiText1.text);
        // One bright area: the panel right of it starts at its right edge; the finger is on its spot.
        Assert.Equal(0.98f, tutorial.guiTexture3.transform.position.x, 3);
        Assert.False(tutorial.guiTexture5.gameObject.active);
        Assert.Equal(0.73f, tutorial.objectFinger.transform.position.x, 3);

        ShowPage(1, UITurialShowMode.ShowNullArea, false);
        Assert.Equal(StringName.PromptTutorials[1, 0], tutorial.guiText1.text);
        Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), tutorial.guiTexture1.pixelInset);
        Assert.False(tutorial.guiTexture2.gameObject.active);
        Assert.False(tutorial.objectFinger.active);

        ShowPage(2, UITurialShowMode.ShowOneArea, true);
        Assert.True(tutorial.guiTexture2.gameObject.active && tutorial.objectFinger.active);

        Manage.HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
        EngineHost.RunFrames(2);
        Assert.False(Manage.uiTutorialCreator.IsShowing());
        Assert.True(Manage.uiMainMenuCreator.IsShowing());
        Assert.Empty(errors);
    }
}
