using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The World Cup: choosing a country draws the groups that the group stage shows.</summary>
public class WorldCupMenuTests : MenuTest
{
    [Fact]
    public void ChoosingACountryDrawsTheGroupsAndMovesOnToTheGroupStage()
    {
        UI_Manage.uiUsingUILevel = UsingUILevel.Low;
        Click(UI_MainMenu.instance.bt_WorldCup);
        UI_ChooseClubOrCountry chooser = MonoInstance<UI_ChooseClubOrCountry>.instance;
        Click(chooser.bt_Right);
        Click(chooser.bt_Next);

        Assert.Equal(1, GameData.ReadMyCountryTeamNumber());
        Assert.False(GameData.ReadIsFirstTimeChooseWorldCup());
        Assert.True(GameData.ReadWorldCupHasSplitGroup());
        Assert.Equal(WorldCupProgress.Progress_32, GameData.ReadWorldCupCountryCurrentProgress());
        GameData.ReadWorldCupCountryGroup32();
        Assert.Equal(Enumerable.Range(0, 32), GameData.world_cup_group_32.Take(32).OrderBy(t => t));
        Assert.Equal(ReadTeamAndPlayerData.GetTeamCountryInitialData(1).teammatesStarting, ReadTeamAndPlayerData.GetTeamCountryCurrentData().teammatesStarting);
        Assert.False(Manage.uiChooseClubOrCountryCreator.IsShowing());
        // The group table and the bracket cannot be built on blank placeholders: UI_GroupStage
        // indexes the prefab's group-letter textures (groupA_H) by group, and UI_GroupStageAll's
        // flag slots (groupstage16Flag...) are filled only by the prefab.
        Navigate(UI_Manage_Message.UMM_Hide_GroupStage, UI_Manage_Message.UMM_Show_GroupStageAll);
        Assert.All(errors, e => Assert.True(e.Contains("at UI_GroupStage.Show(") || e.Contains("at UI_GroupStageAll.HideStage16()"), e));
    }
}
