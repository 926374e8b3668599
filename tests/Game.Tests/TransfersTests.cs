/*
 * Checks the career transfer screen: refreshing the offer of players, and buying one for coins.
 * The constructor picks club mode with club 3 as the human's team, turns tutorials off, and copies
 * that club's initial record into its current one. Each test then calls Open, which saves an offer
 * of one player marked as already refreshed and only then shows the screen. The tests check coins,
 * points, the saved offer and the reserves.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Transfers, in the career: the offer is refreshed (free, then for points) and a player bought for coins.
/// </summary>
public class TransfersTests : MenuTest
{
    public TransfersTests()
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        GameData.SaveSettingTutorials(false);
        GameData.SaveMyClubTeamNumber(3);
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(3));
    }

    /// <summary>Opens the screen on a saved offer of one player.</summary>
    private static UI_Transfers Open(int offeredPlayer)
    {
        // The offer is saved before navigating, so the screen shown next finds it in the saved
        // game.
        GameData.SaveClubModeHasRefreshedPlayer(true);
        GameData.SaveClubModeCurrentCanBuyNumber(1);
        GameData.Club_Mode_Current_Can_Buy_Players[0] = offeredPlayer;
        GameData.SaveClubModeCurrentCanBuyPlayers();
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Transfers);
        return MonoInstance<UI_Transfers>.instance;
    }

    [Fact]
    public void RefreshIsFreeFirstThenCostsPoints()
    {
        UI_Transfers transfers = Open(1157);
        GameData.SaveMySumPoints(12);

        // The first refresh leaves 4 free refreshes and the 12 points untouched. It saves a new
        // offer of 8 players, in the same order as the list's rows.
        Click(transfers.bt_Refresh);
        Assert.Equal(4, GameData.ReadTransferFreeRefreshLeftClubNumber());
        Assert.Equal(12, GameData.ReadMySumPoints());
        Assert.Equal(8, GameData.ReadClubModeCurrentCanBuyNumber());
        GameData.ReadClubModeCurrentCanBuyPlayers();
        Assert.Equal(transfers.uiTransfersPlayersList.uiTransfersPlayersItems.Select(item => item.ID), GameData.Club_Mode_Current_Can_Buy_Players.Take(8));

        // The second refresh takes 5 points (12 → 7) and again offers 8 players.
        Click(transfers.bt_Refresh);
        Assert.Equal(7, GameData.ReadMySumPoints());
        Assert.Equal(8, GameData.ReadClubModeCurrentCanBuyNumber());
        Assert.Empty(errors);
    }

    [Fact]
    public void BuyingTakesTheCoinsAndPutsThePlayerInTheReserves()
    {
        // 1157 costs 470 coins (players table).
        UI_Transfers transfers = Open(1157);
        // Buying the 470-coin player leaves 1000 − 470 = 530 coins.
        GameData.SaveMySumCoins(1000);
        int reserves = ReadTeamAndPlayerData.GetTeamClubCurrentData().otherTeammatesNumber;

        Click(transfers.bt_BuyNow);

        Assert.Equal(530, GameData.ReadMySumCoins());
        Assert.Equal(1, GameData.ReadClubModeBuyPlayerNumber());
        GameData.ReadClubModeBuyPlayers();
        Assert.Equal(1157, GameData.Club_Mode_Buy_Players[0]);
        CountryTeamProperties team = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        Assert.Equal(reserves + 1, team.otherTeammatesNumber);
        // The bought player goes in at the old reserve count, the first free slot, and the offer
        // is emptied to 0.
        Assert.Equal(1157, team.otherTeammates[reserves]);
        Assert.Equal(0, GameData.ReadClubModeCurrentCanBuyNumber());
        Assert.Empty(errors);
    }

    [Fact]
    public void TooFewCoinsBuyNothingAndOpenTheStore()
    {
        UI_Transfers transfers = Open(1157);
        // 469 is one coin short of the price, so coins, purchases and the offer stay as they were,
        // and the store opens.
        GameData.SaveMySumCoins(469);

        Click(transfers.bt_BuyNow);

        Assert.Equal(469, GameData.ReadMySumCoins());
        Assert.Equal(0, GameData.ReadClubModeBuyPlayerNumber());
        Assert.Equal(1, GameData.ReadClubModeCurrentCanBuyNumber());
        Assert.True(Manage.uiStoreCreator.IsShowing());
        Assert.Empty(errors);
    }
}
