using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Training, in the career: the player the screen shows first, and two pace +1 cards (card 0, the
/// first row of the cards list).
/// </summary>
public class TrainingTests : MenuTest
{
    private readonly UI_Training training;
    private readonly int player;

    public TrainingTests()
    {
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
        GameData.SaveSettingTutorials(false);
        GameData.SaveMyClubTeamNumber(3);
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(3));
        GameData.ReadMyBuyedCapicityCard();
        GameData.My_Buyed_Capicity_Card[0] = 2;
        GameData.SaveMyBuyedCapicityCard();
        Navigate(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Training);
        training = MonoInstance<UI_Training>.instance;
        player = training.uiTraningPlayerList.uiTraningPlayerList[0].ID;
    }

    private static int CardsLeft()
    {
        GameData.ReadMyBuyedCapicityCard();
        return GameData.My_Buyed_Capicity_Card[0];
    }

    [Fact]
    public void TrainingACardAddsTheStatAndUsesTheCard()
    {
        // A card answers an aimed touch (no layout here): the test calls the handler that the touch calls.
        training.uiTraningPlayerTrainingList.ClickedPlayerTrainingButton(0);

        Assert.Equal(1, ReadTeamAndPlayerData.GetClubPlayerAddData(player).speed);
        Assert.Equal(1, CardsLeft());
        Assert.Empty(errors);
    }

    [Fact]
    public void ACardOnAStatAtItsHighestChangesNothing()
    {
        PlayerProperties stats = ReadTeamAndPlayerData.GetPlayerInitialData(player);
        PlayerAddProperties added = ReadTeamAndPlayerData.GetClubPlayerAddData(player);
        added.speed = stats.speedHighest - stats.speed;
        ReadTeamAndPlayerData.SetClubPlayerAddData(added);

        // A card answers an aimed touch (no layout here): the test calls the handler that the touch calls.
        training.uiTraningPlayerTrainingList.ClickedPlayerTrainingButton(0);

        Assert.Equal(stats.speedHighest - stats.speed, ReadTeamAndPlayerData.GetClubPlayerAddData(player).speed);
        Assert.Equal(2, CardsLeft());
        Assert.Empty(errors);
    }

    [Fact]
    public void ADragThatScrollsTheCardsUsesNoCardAndATapDoes()
    {
        UI_Traning_PlayerTraningItem[] cards = training.uiTraningPlayerTrainingList.uiTraningPlayerTraningList;
        Vector2 centre = OnlyRowInView(cards[0].bt_Choose, cards.Select(card => card.bt_Choose));
        Vector2 from = centre - new Vector2(0, 30), to = centre + new Vector2(0, 30);

        Touch(from, to);
        Assert.Equal(2, CardsLeft());
        Touch(to, to);
        Assert.Equal(1, CardsLeft());
        Assert.Empty(errors);
    }
}
