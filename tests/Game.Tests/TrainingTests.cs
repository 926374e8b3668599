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
        // Card 0's button made to cover the list's viewport and the others to take no room (the
        // views give no layout), so the finger stays on card 0 while the list scrolls under it.
        UI_Traning_PlayerTraningItem[] cards = training.uiTraningPlayerTrainingList.uiTraningPlayerTraningList;
        foreach (UI_Traning_PlayerTraningItem card in cards)
            card.bt_Choose.transform.localScale = Vector3.zero;
        MyButton use = cards[0].bt_Choose;
        use.transform.position = new Vector3(0.5f, 0.5f, 0f);
        use.transform.localScale = Vector3.one;
        Rect view = use.guiTexture.GetScreenRect(use.renderCam);
        float x = view.x + view.width / 2, y = view.y + view.height / 2;
        Vector2 from = new Vector2(x, y - 30), to = new Vector2(x, y + 30);

        Touch(from, to);
        Assert.Equal(2, CardsLeft());
        Touch(to, to);
        Assert.Equal(1, CardsLeft());
        Assert.Empty(errors);
    }
}
