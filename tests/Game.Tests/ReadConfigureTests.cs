/*
 * Checks that the data tables are imported into the saved game and read back as players, teams and
 * the transfer pool. The constructor runs after GameTest's and replaces its Resources path with
 * the Data folder beside the test binaries, so these tests read a table of 20 players.
 * ReadConfigureText must run before any record is read.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Importing the data tables into the saved game, and reading the records back.</summary>
public class ReadConfigureTests : GameTest
{
    public ReadConfigureTests()
    {
        EngineHost.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Data");
    }

    [Fact]
    public void ImportedTablesReadBackAsPlayersTeamsAndTheTransferPool()
    {
        ReadConfigure reader = new ReadConfigure();
        reader.ReadConfigureText();
        // Without this call the added-stats records stay unset; the second test skips it and reads
        // them as null.
        reader.InitPlayerAddData();

        Assert.Equal(20, GameData.ReadPlayersSumNumber());
        PlayerProperties player = ReadTeamAndPlayerData.GetPlayerInitialData(7);
        Assert.Equal("Ana Maria Lopez", player.name);
        Assert.Equal(8, player.number);
        Assert.Equal("CM", player.stand);
        Assert.Equal(107, player.buyMoney);

        CountryTeamProperties club = ReadTeamAndPlayerData.GetTeamClubInitialData(0);
        // The three lists together hold ids 0 to 19, all 20 players.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, club.teammatesStarting);
        Assert.Equal(new[] { 11, 12, 13, 14, 15, 16, 17 }, club.teammatesSubstitutes);
        Assert.Equal(new[] { 18, 19 }, club.otherTeammates);
        Assert.Equal("Testland", ReadTeamAndPlayerData.GetTeamCountryInitialData(0).name);

        // The pool's second player, 19, is also one of club 0's reserves.
        Assert.Equal(2, GameData.ReadClubModeStorePlayerNumber());
        GameData.ReadClubModeStorePlayers();
        Assert.Equal(19, GameData.Club_Mode_Store_Players_ID[1]);
        Assert.Equal(0, ReadTeamAndPlayerData.GetClubPlayerAddData(19).speed);
    }

    [Fact]
    public void AMissingRecordReadsAsNull()
    {
        new ReadConfigure().ReadConfigureText();

        // 25 lies past the 20 players, and club 4 is past the table's clubs.
        Assert.Null(ReadTeamAndPlayerData.GetPlayerInitialData(25));
        Assert.Null(ReadTeamAndPlayerData.GetClubPlayerAddData(3));
        Assert.Null(ReadTeamAndPlayerData.GetTeamClubInitialData(4));
    }
}
