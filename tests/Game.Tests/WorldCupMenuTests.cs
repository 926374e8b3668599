/*
 * Walks the World Cup from the main menu: choosing a country, the group table, then the bracket at
 * each knockout stage. The knockouts are not played. The test writes a progression into the saved
 * knockout arrays and the saved progress, reopens the bracket from the main menu at each stage,
 * and checks which flags, lines and header are visible.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The World Cup: choosing a country draws the groups; the group table and the bracket show each stage.</summary>
public class WorldCupMenuTests : MenuTest
{
    [Fact]
    public void ChoosingACountryDrawsTheGroupsAndTheGroupTableAndBracketShowEachStage()
    {
        UI_Manage.uiUsingUILevel = UsingUILevel.Low;
        Click(UI_MainMenu.instance.bt_WorldCup);
        UI_ChooseClubOrCountry chooser = MonoInstance<UI_ChooseClubOrCountry>.instance;
        // The chooser opens on the first country, since GameTest resets it, so one step right
        // picks country 1.
        Click(chooser.bt_Right);
        Click(chooser.bt_Next);

        Assert.Equal(1, GameData.ReadMyCountryTeamNumber());
        Assert.False(GameData.ReadIsFirstTimeChooseWorldCup());
        Assert.True(GameData.ReadWorldCupHasSplitGroup());
        Assert.Equal(WorldCupProgress.Progress_32, GameData.ReadWorldCupCountryCurrentProgress());
        GameData.ReadWorldCupCountryGroup32();
        int[] draw = GameData.world_cup_group_32.ToArray();
        // The draw must use each of the 32 countries exactly once.
        Assert.Equal(Enumerable.Range(0, 32), draw.OrderBy(t => t));
        Assert.Equal(ReadTeamAndPlayerData.GetTeamCountryInitialData(1).teammatesStarting, ReadTeamAndPlayerData.GetTeamCountryCurrentData().teammatesStarting);

        // The group stage: the table shows my group's four countries, my row marked.
        Assert.True(Manage.uiGroupStageCreator.IsShowing());
        UI_GroupStage table = UI_GroupStage.instance;
        // The group is the country's draw index divided by 4; index 13, for example, gives group
        // 3, slots 12 to 15. Names are compared sorted, so the order of the rows is not checked.
        int group = Array.IndexOf(draw, 1) / 4;
        Assert.Equal(draw.Skip(group * 4).Take(4).Select(t => ResourcesName.CountryFlagString[t]).OrderBy(n => n), table.ItemCountryName.Select(t => t.text).OrderBy(n => n));
        Assert.Single(table.ItemBackGround, b => b.active);
        Click(table.bt_Back);

        // Each knockout round (the second of each pair goes through): the bracket shows the rounds reached.
        int[][] rounds = { draw.Take(16).ToArray(), null, null, null };
        // Each round keeps the odd slots of the one before, so 16 becomes 8, then 4, then 2. For
        // example, rounds[1] holds draw[1], draw[3] and so on.
        for (int r = 1; r < 4; r++)
            rounds[r] = Enumerable.Range(0, rounds[r - 1].Length / 2).Select(i => rounds[r - 1][2 * i + 1]).ToArray();
        rounds[0].CopyTo(GameData.world_cup_group_16, 0);
        rounds[1].CopyTo(GameData.world_cup_group_8, 0);
        rounds[2].CopyTo(GameData.world_cup_group_4, 0);
        rounds[3].CopyTo(GameData.world_cup_group_2, 0);
        GameData.SaveWorldCupCountryGroup16();
        GameData.SaveWorldCupCountryGroup8();
        GameData.SaveWorldCupCountryGroup4();
        GameData.SaveWorldCupCountryGroup2();
        WorldCupProgress[] stages = { WorldCupProgress.Progress_16, WorldCupProgress.Progress_8, WorldCupProgress.Progress_4, WorldCupProgress.Progress_2 };
        for (int s = 0; s < 4; s++)
        {
            GameData.SaveWorldCupCountryCurrentProgress(stages[s]);
            Click(UI_MainMenu.instance.bt_WorldCup);
            Assert.True(Manage.uiGroupStageAllCreator.IsShowing());
            UI_GroupStageAll bracket = UI_GroupStageAll.instance;
            GUITexture[][] flags = { bracket.groupstage16Flag, bracket.groupstage8Flag, bracket.groupstage4Flag, bracket.groupstage2Flag };
            GUITexture[][] lines = { bracket.groupstage16BordLine, bracket.groupstage8BordLine, bracket.groupstage4BordLine };
            // At stage s, the flags of rounds 0 to s show. The lines of round r show only when r <
            // s and only at odd indexes, the slots that went through.
            for (int r = 0; r < 4; r++)
                Assert.All(flags[r], f => Assert.Equal(r <= s, f.gameObject.active));
            for (int r = 0; r < 3; r++)
                for (int i = 0; i < lines[r].Length; i++)
                    Assert.Equal(r < s && i % 2 == 1, lines[r][i].gameObject.active);
            Assert.Equal(s == 3, bracket.UpLeftTeamName.gameObject.active); // the final's header
            if (s == 3)
                Assert.Equal(ResourcesName.CountryNameShortening[rounds[3][0]], bracket.UpLeftTeamName.text);
            Click(bracket.bt_Back);
            Assert.True(Manage.uiMainMenuCreator.IsShowing());
        }
        Assert.Empty(errors);
    }
}
