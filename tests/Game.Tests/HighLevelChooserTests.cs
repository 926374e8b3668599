/*
 * Checks the high-level club chooser that the main menu's Career button opens at 800x480. Its
 * arrows step the shown club index both ways with wrap-around, and Next saves the pick. After Next
 * the test checks the saved club number, the cleared first-time-league flag and the club's current
 * team data.
 */
using UnityEngine;
using Xunit;

/// <summary>The high-level club/country chooser that the main menu picks at 800x480.</summary>
public class HighLevelChooserTests : MenuTest
{
    [Fact]
    public void TheArrowsStepThroughTheClubsBothWaysAndNextSavesTheClub()
    {
        Assert.Equal(UsingUILevel.High, UI_Manage.uiUsingUILevel);
        Click(UI_MainMenu.instance.bt_Career);
        UI_ChooseClubOrCountry_HighLevel chooser = UI_ChooseClubOrCountry_HighLevel.instance;
        UI_ChooseClubOrCountryList_HighLevel list = chooser.uiChooseClubOrCountryList;
        Assert.Equal(0, list.listItemPara.currentShowNumber);

        Click(chooser.bt_Right);
        Click(chooser.bt_Right);
        Assert.Equal(2, list.listItemPara.currentShowNumber);
        Assert.Equal(ResourcesName.ClubFlagString[2], list.textCountryOrClubName.text);
        // From 2, three Left steps go to 1, then 0, and then wrap to 31, the last club.
        Click(chooser.bt_Left);
        Click(chooser.bt_Left);
        Click(chooser.bt_Left);
        Assert.Equal(31, list.listItemPara.currentShowNumber); // round from the first club to the last
        Assert.Equal(ResourcesName.ClubFlagString[31], list.textCountryOrClubName.text);

        Click(chooser.bt_Next);
        Assert.Equal(31, GameData.ReadMyClubTeamNumber());
        Assert.False(GameData.ReadIsFirstTimeChooseLeague());
        // Next also copies the chosen club's initial data into its current data, and the starting
        // line-ups are compared as the sign of that copy.
        Assert.Equal(ReadTeamAndPlayerData.GetTeamClubInitialData(31).teammatesStarting, ReadTeamAndPlayerData.GetTeamClubCurrentData().teammatesStarting);
        Assert.Empty(errors);
    }
}
