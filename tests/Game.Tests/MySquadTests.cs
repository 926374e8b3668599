/*
 * Opens the squad screen as the career's next match does, through the kit screen's Next. It then
 * checks that choosing a formation, or swapping a starter with a substitute, writes into the
 * club's current team data. OpenFromTheCareer resets the club's scores and data and turns
 * tutorials off, so no tutorial page covers the screens. Both tests read the saved data back and
 * compare it with what the screen's rows show.
 */
using UnityEngine;
using Xunit;

/// <summary>My squad, opened as the career's next match opens it (the kits, then Next).</summary>
public class MySquadTests : MenuTest
{
    private UI_MySquad OpenFromTheCareer(int myClub)
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        GameData.SaveSettingTutorials(false);
        GameData.SaveMyClubTeamNumber(myClub);
        GameData.ClearClubAllScoreAndResplitGroup();
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(myClub));
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIChooseKits);
        Click(MonoInstance<UI_ChooseKits>.instance.bt_Next);
        UI_MySquad squad = MonoInstance<UI_MySquad>.instance;
        Assert.True(Manage.uiMySquadCreator.IsShowing());
        // The formation chooser starts hidden; bt_ChooseSquad is what opens it.
        Assert.False(squad.uiMySquadChooseSquad.gameObject.active);
        return squad;
    }

    [Fact]
    public void AChosenFormationIsSaved()
    {
        UI_MySquad squad = OpenFromTheCareer(5);
        // Club 5 starts on formation 5, so choosing formation 7 is a real change.
        Assert.Equal(5, ReadTeamAndPlayerData.GetTeamClubCurrentData().teamSquad);
        Click(squad.bt_ChooseSquad);
        UI_MySquad_SquadItem[] formations = squad.uiMySquadChooseSquad.uiMySquadList.uiMySquadSquadList;
        Assert.Equal(12, formations.Length);
        // This picks index 7 of the 12 formations. It should be saved and the rows moved, so
        // starting row 10 must sit at formation 7's position for slot 10.
        Click(formations[7].bt_Choose);

        Assert.Equal(7, ReadTeamAndPlayerData.GetTeamClubCurrentData().teamSquad);
        UI_MySquad_StartingList rows = squad.uiMySquadStartingList;
        Assert.Equal(rows.mySquadData.MySquadPos[7, 10], rows.UI_MySquadStartingList[10].transform.position);
        Assert.False(squad.uiMySquadChooseSquad.gameObject.active);
        Assert.Empty(errors);
    }

    [Fact]
    public void AStarterSwappedWithASubstituteIsSaved()
    {
        UI_MySquad squad = OpenFromTheCareer(5);
        CountryTeamProperties before = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        // Bench rows are shown in a ranked order, so the substitute shown in the first row is
        // looked up through the rank rather than assumed to be index 0.
        int bench = squad.uiMySquadSubstuteList.uiMySquadSubstuteListRank[0];
        int starter = before.teammatesStarting[10], substitute = before.teammatesSubstitutes[bench];
        // The drag answers an aimed touch (no layout in a blank view): the handler its release calls.
        squad.ChangePlayer(ChooseWhitchButton.Starting, 10, ChooseWhitchButton.Substutates, 0);

        CountryTeamProperties after = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        Assert.Equal(substitute, after.teammatesStarting[10]);
        Assert.Equal(starter, after.teammatesSubstitutes[bench]);
        // The rows are refreshed too: slot 10 now shows the substitute, and the first bench row
        // shows the former starter.
        Assert.Equal(substitute, squad.uiMySquadStartingList.UI_MySquadStartingList[10].PlayerID);
        Assert.Equal(starter, squad.uiMySquadSubstuteList.uiMySquadSubstuteList[0].ID);
        Assert.Empty(errors);
    }
}
