using UnityEngine;
using Xunit;

/// <summary>The menus on a TV box, moved through and pressed by the remote alone, rows that a controller builds included.</summary>
public class TvRemoteTests : MenuTest
{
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

    [Fact]
    public void OnATvBoxTeamManagementSwapsAStarterWithTheSubstituteBesideHim()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        GameData.SaveSettingTutorials(false);
        GameData.SaveMyClubTeamNumber(5);
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(5));
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UITeamManagement);
        CountryTeamProperties before = ReadTeamAndPlayerData.GetTeamClubCurrentData();

        // Focus starts on Next: up to the first starter, down to the sixth, A; right to the
        // substitute beside him, A.
        foreach (KeyCode key in new[] { KeyCode.W, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.S, KeyCode.K, KeyCode.D, KeyCode.K })
            Press(key);

        CountryTeamProperties after = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        Assert.Equal(before.teammatesSubstitutes[5], after.teammatesStarting[5]);
        Assert.Equal(before.teammatesStarting[5], after.teammatesSubstitutes[5]);
        Assert.True(Manage.uiTeamManagementCreator.IsShowing());
        Assert.Empty(errors);
    }
}
