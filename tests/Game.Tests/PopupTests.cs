/*
 * Checks the pop-ups the main menu raises when it is shown: the daily login award, the
 * limited-time offer and the exit dialog, including Escape as a way to open and close that dialog.
 * MenuTest's setup holds back the award and the offer, so each test rewrites the saved date or
 * flag and then shows the menu again to make it check. While a pop-up is up, the menu's Career
 * button is disabled, and the tests use that as the sign that the menu is waiting behind it.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The pop-ups over the main menu: the daily login award, the limited-time offer, the exit dialog.</summary>
public class PopupTests : MenuTest
{
    // The menu shown again, as coming back to it does: it checks for its pop-ups once enabled.
    private static void ShowMainMenu()
    {
        // UMM_NULL hides nothing, so only the show message acts.
        Navigate(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIMainMenu);
    }

    [Fact]
    public void TheLoginAwardOfTheThirdDayInARowPaysOnceADay()
    {
        // The last login was yesterday and the run was 2 days, so today makes the third day in a
        // row.
        GameData.SaveAwardLastLoginTime(DateTime.Now.Date.AddDays(-1).Ticks);
        GameData.SaveAwardHasContinuedLogin(2);
        int coins = GameData.ReadMySumCoins();
        ShowMainMenu();
        Assert.True(Manage.uiLoginAwardCreator.IsShowing());
        Assert.Equal(ButtonState.Disable, UI_MainMenu.instance.bt_Career.buttonState);

        Click(UI_LoginAward.instance.bt_Get);
        // The third day pays 200 coins, and the run count is saved as 3.
        Assert.Equal(coins + 200, GameData.ReadMySumCoins());
        Assert.Equal(3, GameData.ReadAwardHasContinuedLogin());
        Assert.False(Manage.uiLoginAwardCreator.IsShowing());
        Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);

        // Back at the menu the same day: nothing more to collect.
        ShowMainMenu();
        Assert.False(Manage.uiLoginAwardCreator.IsShowing());
        Assert.Equal(coins + 200, GameData.ReadMySumCoins());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheOfferGoesToBillingWhichCreditsNothingAndOnceClosedDoesNotPopUpAgain()
    {
        // With the offer not closed, showing the menu raises it and marks it as shown.
        GameData.SaveLimitedTimeHasCancel(false);
        int coins = GameData.ReadMySumCoins();
        ShowMainMenu();
        Assert.True(Manage.uiLimLimitedTimeBuyCreator.IsShowing());
        Assert.True(GameData.ReadLimitedTimeHasShown());

        Click(UI_LimitedTimeBuy.instance.bt_Buy);
        // Buy goes to billing. The logged line and the unchanged coins show nothing was paid or
        // credited, and the offer stays up.
        Assert.Contains("Billing: product 12 not paid", logs);
        Assert.Equal(coins, GameData.ReadMySumCoins());
        Assert.True(Manage.uiLimLimitedTimeBuyCreator.IsShowing());

        Click(UI_LimitedTimeBuy.instance.bt_Close);
        // Close saves the cancel flag, which is why the next menu show does not raise the offer.
        Assert.True(GameData.ReadLimitedTimeHasCancel());
        Assert.False(Manage.uiLimLimitedTimeBuyCreator.IsShowing());
        ShowMainMenu();
        Assert.False(Manage.uiLimLimitedTimeBuyCreator.IsShowing());
        Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);
        Assert.Empty(errors);
    }

    [Fact]
    public void TheExitDialogCancelKeepsTheGameAndConfirmQuits()
    {
        UI_ExitTheGame exit = Manage.ui_ExitTheGame;
        Click(UI_MainMenu.instance.bt_Exit);
        Assert.Equal(ButtonState.Disable, UI_MainMenu.instance.bt_Career.buttonState);

        // No hides the dialog without a quit request and re-enables the menu.
        Click(exit.btNo_NotShowing);
        Assert.False(exit.gameObject.active);
        Assert.False(EngineHost.QuitRequested);
        Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);

        Click(UI_MainMenu.instance.bt_Exit);
        Assert.True(exit.gameObject.active);
        Click(exit.btYes_NotShowing);
        Assert.True(EngineHost.QuitRequested);
        Assert.Empty(errors);
    }

    [Fact]
    public void TheBackKeyOnTheMainMenuAsksToExitAndASecondPressClosesFromTheStartAndAfterAReload()
    {
        // The Escape sequence runs on the first load and again after the menu is reloaded through
        // GameLoading, so the key handling must work after a reload too.
        for (int load = 0; load < 2; load++)
        {
            Press(KeyCode.Escape);
            Assert.True(Manage.ui_ExitTheGame.gameObject.active);
            Assert.Equal(ButtonState.Disable, UI_MainMenu.instance.bt_Career.buttonState);

            Press(KeyCode.Escape);
            Assert.False(Manage.ui_ExitTheGame.gameObject.active);
            Assert.Equal(ButtonState.Normal, UI_MainMenu.instance.bt_Career.buttonState);

            // The menu scene loaded again through GameLoading, as after a match.
            Application.LoadLevel("GameLoading");
            // These frames let the reload reach the menu before the next pass presses Escape.
            EngineHost.RunFrames(130);
        }
        Assert.False(EngineHost.QuitRequested);
        Assert.Empty(errors);
    }
}
