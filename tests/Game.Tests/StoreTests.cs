using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The store, opened from the main menu: a training card bought for coins; coin and point packs go
/// to the billing stand-in, which answers unpaid.
/// </summary>
public class StoreTests : MenuTest
{
    private readonly UI_Store store;

    public StoreTests()
    {
        GameData.SaveSettingTutorials(false);
        Click(UI_MainMenu.instance.bt_Store);
        store = MonoInstance<UI_Store>.instance;
    }

    [Fact]
    public void ATrainingCardIsBoughtForCoins()
    {
        Click(store.bt_Training);
        GameData.SaveMySumCoins(120);
        GameData.ReadMyBuyedCapicityCard();
        int cards = GameData.My_Buyed_Capicity_Card[0];

        // A card answers an aimed touch (no layout here): the test calls the handler that the touch calls.
        typeof(UI_Store_TrainingList).GetMethod("ClickedBuyCapacity", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(store.uiStoreTrainingList, new object[] { 0 });

        Assert.Equal(70, GameData.ReadMySumCoins());
        GameData.ReadMyBuyedCapicityCard();
        Assert.Equal(cards + 1, GameData.My_Buyed_Capicity_Card[0]);
        Assert.Empty(errors);
    }

    [Fact]
    public void ADragThatScrollsTheCardsBuysNothingAndATapBuys()
    {
        Click(store.bt_Training);
        GameData.SaveMySumCoins(120);
        UI_Store_TrainingItem[] cards = store.uiStoreTrainingList.uiStoreTrainingList;
        Vector2 centre = OnlyRowInView(cards[0].bt_Buy, cards.Select(card => card.bt_Buy));
        Vector2 from = centre - new Vector2(0, 30), to = centre + new Vector2(0, 30);

        Touch(from, to);
        Assert.Equal(120, GameData.ReadMySumCoins());
        Touch(to, to);
        Assert.Equal(70, GameData.ReadMySumCoins());
        Assert.Empty(errors);
    }

    [Fact]
    public void CoinAndPointPacksGoToBillingWhichAnswersUnpaid()
    {
        int coins = GameData.ReadMySumCoins(), points = GameData.ReadMySumPoints();

        Click(store.uiStoreGold.bt_Button[2]);
        Click(store.bt_Points);
        Click(store.uiStorePoints.bt_Button[0]);

        Assert.Contains("Billing: product 2 not paid", logs);
        Assert.Contains("Billing: product 6 not paid", logs);
        Assert.Equal(coins, GameData.ReadMySumCoins());
        Assert.Equal(points, GameData.ReadMySumPoints());
        Assert.Empty(errors);
    }
}
