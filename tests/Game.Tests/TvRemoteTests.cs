using UnityEngine;
using Xunit;

/// <summary>The menus on a TV box, moved through and pressed by the remote alone.</summary>
public class TvRemoteTests : MenuTest
{
    private static void Press(KeyCode key)
    {
        EngineHost.SetKey(key, true);
        EngineHost.RunFrames(1);
        EngineHost.SetKey(key, false);
        EngineHost.RunFrames(1);
    }

    [Fact]
    public void TheRemoteMovesDownTheMainMenuOpensHelpAndBackReturns()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        // The menu shown again on the TV box, as coming back to it does: focus starts on Career.
        Navigate(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIMainMenu);

        for (int i = 0; i < 5; i++)
            Press(KeyCode.S);
        Press(KeyCode.K);
        EngineHost.RunFrames(120);
        Assert.True(Manage.uiHelpCreator.IsShowing());
        Assert.False(Manage.uiMainMenuCreator.IsShowing());

        Press(KeyCode.Escape);
        EngineHost.RunFrames(120);
        Assert.False(Manage.uiHelpCreator.IsShowing());
        Assert.True(Manage.uiMainMenuCreator.IsShowing());
        Assert.Empty(errors);
    }
}
