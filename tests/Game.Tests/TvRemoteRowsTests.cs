using UnityEngine;
using Xunit;

/// <summary>A screen whose focus nodes its controller builds from its rows, driven on a TV box by the remote alone.</summary>
public class TvRemoteRowsTests : MenuTest
{
    private static void Press(KeyCode key)
    {
        EngineHost.SetKey(key, true);
        EngineHost.RunFrames(1);
        EngineHost.SetKey(key, false);
        EngineHost.RunFrames(1);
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
