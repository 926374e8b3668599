/*
 * Drives the career screens with clicks and show messages, then checks what the screens display
 * against the league that GameData saves. Every test after the first builds its league with
 * SetUpLeague and jumps straight to a screen with a hide/show message pair, without clicking
 * through the menu. Before comparing, the tests call GameData's Read methods so that its static
 * arrays hold the saved values. Every step ends by asserting that no error was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The career: choosing a club draws the league, which the hub, the fixtures and standings screens
/// show; team management releases a reserve.
/// </summary>
public class CareerMenuTests : MenuTest
{
    // The hub is built anew each time it is shown.
    private static UI_Career Hub { get { return MonoInstance<UI_Career>.instance; } }

    /// <summary>
    /// The order matters: the redraw uses the club number saved just before it (GameDataTests
    /// expects Club_Team_Group[0] to be that club). The squad is then reset to the club's initial
    /// data, as choosing a club does.
    /// </summary>
    private static void SetUpLeague(int myClub)
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        GameData.SaveSettingTutorials(false);
        GameData.SaveMyClubTeamNumber(myClub);
        GameData.ClearClubAllScoreAndResplitGroup();
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(myClub));
    }

    [Fact]
    public void ChoosingAClubDrawsTheLeagueAndOpensTheCareer()
    {
        UI_Manage.uiUsingUILevel = UsingUILevel.Low;
        Click(UI_MainMenu.instance.bt_Career);
        UI_ChooseClubOrCountry chooser = MonoInstance<UI_ChooseClubOrCountry>.instance;
        // One step right from the chooser's start; the asserts below expect this to select club 1.
        Click(chooser.bt_Right);
        Click(chooser.bt_Next);

        Assert.Equal(1, GameData.ReadMyClubTeamNumber());
        Assert.False(GameData.ReadIsFirstTimeChooseLeague());
        Assert.Equal(0, GameData.ReadClubModePlayedSumNumber());
        GameData.ReadClubTeamGroup();
        // After the draw, my club is always first and the first 32 entries hold each club 0..31
        // exactly once.
        Assert.Equal(1, GameData.Club_Team_Group[0]);
        Assert.Equal(Enumerable.Range(0, 32), GameData.Club_Team_Group.Take(32).OrderBy(t => t));
        // With nothing played, the next opponent is the first one drawn after my club.
        Assert.Equal(GameData.Club_Team_Group[1], GameData.GetClubNextTeamNumber());
        // Choosing the club copies its initial starting eleven into the current squad.
        Assert.Equal(ReadTeamAndPlayerData.GetTeamClubInitialData(1).teammatesStarting, ReadTeamAndPlayerData.GetTeamClubCurrentData().teammatesStarting);
        Assert.False(Manage.uiChooseClubOrCountryCreator.IsShowing());
        Assert.True(Manage.uiCareerCreator.IsShowing());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheFixturesShowTheDrawnRoundsWithThePlayedResultFromTheHomeSide()
    {
        SetUpLeague(4);
        // Round 1 played 1-3, as the game-over screen records it.
        GameData.Club_We_Score_My[1] = 1;
        GameData.Club_We_Score_Opp[1] = 3;
        GameData.SaveClubWeScoreMy();
        GameData.SaveClubWeScoreOpp();
        // One round played, so only the first row shows a result and the other 30 show "-".
        GameData.SaveClubModePlayedSumNumber(1);

        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Fixtures);

        UI_FixtureItem[] rows = MonoInstance<UI_Fixture>.instance.uiFixtureList.uiFixtureItemList;
        // 31 rows, one for each other club in the 32-club league.
        Assert.Equal(31, rows.Length);
        GameData.ReadClubWeIsHomeField();
        for (int i = 0; i < 31; i++)
        {
            string me = ResourcesName.ClubFlagString[4], opp = ResourcesName.ClubFlagString[GameData.Club_Team_Group[i + 1]];
            bool home = GameData.Club_We_Is_Home_Field[i + 1];
            // The home side is listed first, so rows where my club is away show the opponent on
            // the left.
            Assert.Equal(home ? new[] { me, opp } : new[] { opp, me }, new[] { rows[i].guiTextName1.text, rows[i].guiTextName2.text });
            // The score is stored from my side (1 mine, 3 theirs) but shown from the home side, so
            // an away match reads 3-1.
            string[] score = i == 0 ? (home ? new[] { "1", "3" } : new[] { "3", "1" }) : new[] { "-", "-" };
            Assert.Equal(score, new[] { rows[i].guiTextScore1.text, rows[i].guiTextScore2.text });
        }
        Assert.Empty(errors);

        Click(MonoInstance<UI_Fixture>.instance.bt_Back);
        Assert.False(Manage.uiFixtureCreator.IsShowing());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheStandingsListTheTableInRankingOrderAndMarkMyClub()
    {
        SetUpLeague(9);
        // My club won its first match 2-0 and the table was sorted.
        GameData.club_mode_Score[9] = 3;
        GameData.club_mode_W[9] = 1;
        GameData.club_mode_GF[9] = 2;
        GameData.SaveClubModeScore();
        GameData.SaveClubModeW();
        GameData.SaveClubModeGF();
        // The table is sorted only after the totals are saved. With every other club on 0 points
        // after the redraw, club 9's 3 points put it first.
        GameData.SortCurrentClubScore();

        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIStanding);

        UI_StandingItem[] rows = MonoInstance<UI_Standing>.instance.uiStandingItemList.uiStandingItemList;
        GameData.ReadClubModeCurrentRanking();
        GameData.ReadClubModeScore();
        for (int i = 0; i < 32; i++)
        {
            int team = GameData.club_mode_current_ranking[i];
            Assert.Equal(ResourcesName.ClubFlagString[team], rows[i].textTeamName.text);
            Assert.Equal(GameData.club_mode_Score[team].ToString(), rows[i].textPoints.text);
            // The highlight marks my club's row and no other row.
            Assert.Equal(team == 9, rows[i].ShowMyTeamBack);
        }
        Assert.True(rows[0].ShowMyTeamBack);
        Assert.Equal("3", rows[0].textPoints.text);
        Assert.Empty(errors);
    }

    [Fact]
    public void TheHintToTrainShowsOverTheMenuAndCancelGoesOnToTheCareer()
    {
        SetUpLeague(2);
        // As the menu scene opens after a run of matches without a win (UISceneControl.uiFirstShow).
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Club_HintsShouldTraning);
        Assert.True(Manage.uiClubHintsShouldTraningCreator.IsShowing());
        Assert.Empty(errors);

        Click(MonoInstance<UI_Club_HintsShouldTraning>.instance.bt_Cancel);
        Assert.False(Manage.uiClubHintsShouldTraningCreator.IsShowing());
        // Cancel on the hint leads on to the career hub, not back to the main menu.
        Assert.True(Manage.uiCareerCreator.IsShowing());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheHubShowsTheNextRoundAndItsButtonsOpenTheLeagueScreensAndTheKits()
    {
        SetUpLeague(5);
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UICareer);

        // The loading overlay is already off once the hub is shown.
        Assert.False(Manage.uiGameLoading.gameObject.active);
        GameData.ReadClubTeamGroup();
        GameData.ReadClubWeIsHomeField();
        bool home = GameData.Club_We_Is_Home_Field[1];
        string me = ResourcesName.ClubFlagString[5], opp = ResourcesName.ClubFlagString[GameData.Club_Team_Group[1]];
        // After the redraw nothing has been played, so the hub shows round 1.
        Assert.Equal("1", Hub.RoundNumber.text);
        Assert.Equal(home ? new[] { me, opp } : new[] { opp, me }, new[] { Hub.TeamName1.text, Hub.TeamName2.text });
        // The hub's short table marks exactly one row, my club's.
        Assert.Single(Hub.uiCareerStandingList.uiStandingItems, r => r.ShowMyTeamBack && r.textTeamName.text == me);

        Click(Hub.bt_Fixtures);
        Assert.True(Manage.uiFixtureCreator.IsShowing());
        Click(MonoInstance<UI_Fixture>.instance.bt_Back);
        Click(Hub.bt_Standing);
        Assert.True(Manage.uiStandingCreator.IsShowing());
        Click(MonoInstance<UI_Standing>.instance.bt_Back);
        Click(Hub.bt_TeamManagement);
        UI_TeamManagementStarting11Item[] starters = MonoInstance<UI_TeamManagement>.instance.uiTeamManagementStarting11List.uiTeamManagementStarting11List;
        // Team management lists the saved starting eleven in the same order.
        Assert.Equal(ReadTeamAndPlayerData.GetTeamClubCurrentData().teammatesStarting, starters.Select(r => r.PlayerID));
        Click(MonoInstance<UI_TeamManagement>.instance.bt_Back);

        // Next goes to the kits for this round's match, whose opponent and side it saves.
        Click(Hub.bt_Next);
        Assert.True(Manage.uiChooseKits.IsShowing());
        // Next saves this round's opponent, Club_Team_Group[1], and sets serving to match my
        // club's home side.
        Assert.Equal(GameData.Club_Team_Group[1], GameData.ReadClubOppsTeamNumber());
        Assert.Equal(home, GameData.ReadIsMyTeamServe());
        Assert.Empty(errors);
    }

    [Fact]
    public void ReleasingTheChosenReserveDropsHimFromTheClubAndClearsHisTraining()
    {
        SetUpLeague(5);
        // Two players bought on the transfers screen wait in the reserves; the trained one rates higher.
        CountryTeamProperties team = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        // The count is set along with the array, because the two are saved separately.
        team.otherTeammates = new[] { 1153, 1152 };
        team.otherTeammatesNumber = 2;
        ReadTeamAndPlayerData.SetTeamClubCurrentData(team);
        ReadTeamAndPlayerData.SetClubPlayerAddData(new PlayerAddProperties { ID = 1152, speed = 40, shoot = 40, defend = 40, pass = 40, power = 40, GK = 40 });
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UITeamManagement);
        UI_TeamManagementRemainList reserves = MonoInstance<UI_TeamManagement>.instance.uiTeamManagementRemainList;
        // ShowCurrentItem starts on 1152, so the release acts on that player.
        Assert.Equal(1152, reserves.uiTeamManagementRemainList[reserves.ShowCurrentItem].PlayerID);

        // The release control answers an aimed touch on the chosen row; the test opens its window as that touch does.
        UI_GameWindow.gameWindowType = GameWindowType.Release_Player;
        Manage.HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
        Click(Manage.uiGameWindow.bt_Yes);

        team = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        // 1153 moves to index 0 and the count drops to 1.
        Assert.Equal(1, team.otherTeammatesNumber);
        Assert.Equal(1153, team.otherTeammates[0]);
        // Releasing the player also clears his added training.
        Assert.Equal(0, ReadTeamAndPlayerData.GetClubPlayerAddData(1152).speed);
        // The reserves list is rebuilt and left with a single row.
        Assert.Equal(1153, Assert.Single(reserves.uiTeamManagementRemainList).PlayerID);
        Assert.Empty(errors);
    }
}
