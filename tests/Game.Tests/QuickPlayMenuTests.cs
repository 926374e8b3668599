/*
 * Walks the quick-play menus from the main menu: team selection, the all-teams grid, the kit
 * chooser, and on to the squad screen. The first test checks what Next saves at each step. The
 * second checks that a grid pick lands on the left team list and that Escape from the grid returns
 * to the team picker.
 */
using UnityEngine;
using Xunit;

/// <summary>Quick play: the two teams, then the kits, saved for the match.</summary>
public class QuickPlayMenuTests : MenuTest
{
    [Fact]
    public void TheChosenTeamsAndKitsAreSavedAndNextOpensTheSquad()
    {
        Click(UI_MainMenu.instance.bt_QuickPlay);
        UI_SelectTeams teams = MonoInstance<UI_SelectTeams>.instance;
        int left = teams.uiLeftTeamList.listItemPara.currentShowNumber, right = teams.uiRightTeamList.listItemPara.currentShowNumber;
        Click(teams.bt_ChooseRightTeamRight);
        Click(teams.bt_Next);

        Assert.Equal(left, GameData.ReadQuickPlayMyTeamNumber());
        // One Right step moves the right list's team by one, and the modulo covers the wrap from
        // the last team, 31, back to 0.
        Assert.Equal((right + 1) % 32, GameData.ReadQuickPlayOppsTeamNumber());
        Assert.Equal(ReadTeamAndPlayerData.GetTeamClubInitialData(left).teammatesStarting, ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData().teammatesStarting);
        Assert.True(Manage.uiChooseKits.IsShowing());

        // The home side is drawn and shown on the left; "previous kit" on its first kit is ignored.
        UI_ChooseKits kits = MonoInstance<UI_ChooseKits>.instance;
        Click(kits.bt_LeftLeft);
        Click(kits.bt_RightRight);
        Click(kits.bt_Next);

        // The left kit stays 1 and the right kit becomes 2. The home side sat on the left, so my
        // kit is 1 when my team serves and 2 otherwise.
        bool home = GameData.ReadIsMyTeamServe();
        Assert.Equal(home ? 1 : 2, GameData.ReadQuick_PlayerMyTeamClothesNumber());
        Assert.Equal(home ? 2 : 1, GameData.ReadQuick_PlayerOppsTeamClothesNumber());
        // The squad screen records that the kit screen opened it.
        Assert.Equal(WhichCallMe.UI_ChooseKits, UI_MySquad.whichCallMe);
        Assert.True(Manage.uiMySquadCreator.IsShowing());
        Assert.False(Manage.uiChooseKits.IsShowing());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheAllTeamsGridPicksTheLeftTeamAndTheBackKeyReturnsToThePicker()
    {
        Click(UI_MainMenu.instance.bt_QuickPlay);
        UI_SelectTeams teams = MonoInstance<UI_SelectTeams>.instance;
        Click(teams.bt_ChooseLeftTeam);
        Assert.True(Manage.ui_ChooseClubOrCountryAll_Creator.IsShowing());

        // Choosing grid item 4 returns to the picker with the left list on team 4.
        Click(MonoInstance<UI_ChooseClubOrCountryAll>.instance.uiClubOrCountryItemList.uiChooseClubOrCountryAllItemList[4].bt_Choose);
        Assert.True(Manage.uiSelectTeamCreator.IsShowing());
        teams = MonoInstance<UI_SelectTeams>.instance;
        Assert.Equal(4, teams.uiLeftTeamList.listItemPara.currentShowNumber);

        Click(teams.bt_ChooseRightTeam);
        Press(KeyCode.Escape);
        // 120 frames is one screen transition, as MenuTest counts it.
        EngineHost.RunFrames(120);
        Assert.False(Manage.ui_ChooseClubOrCountryAll_Creator.IsShowing());
        Assert.True(Manage.uiSelectTeamCreator.IsShowing());
        Assert.Empty(errors);
    }
}
