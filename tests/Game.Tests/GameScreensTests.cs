using UnityEngine;
using Xunit;

/// <summary>
/// The screens of a quick-play match, loaded from the menu as the squad screen loads it: the pause
/// menu, quitting, the full-time and coins screens, and Continue back to the menu scene.
/// </summary>
public class GameScreensTests : MenuTest
{
    public GameScreensTests()
    {
        Program.StartQuickMatch(3, 7, 0);
    }

    public override void Dispose()
    {
        // The scene to load and the menu's first screen are statics; the next test starts as the
        // program does, at the main menu.
        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_UI;
        UISceneControl.uiFirstShow = UISceneFirstShow.UI_MainMenu;
        base.Dispose();
    }

    // Continue on the coins screen goes back to the menu scene, at quick play's team choice.
    private static void ContinueToTheMenu()
    {
        Click(UI_GameOver_ShowCoins.instance.bt_Continue);
        Assert.Equal(LoadGameScene.Loading_UI, GameLoadingControl.loadingWhichScene);
        Assert.True(SoccerPitch.GetInstance() == null); // the match scene is gone
        Assert.True(Manage.uiSelectTeamCreator.IsShowing());
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void PauseStopsTheClockResumeRestartsItAndQuitScoresTheMatchAsGivenUp()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 3000));
        int coins = GameData.ReadMySumCoins();

        Click(UI_PlayingUI.instance.bt_pause);
        Assert.True(Manage.uiGamePauseCreator.IsShowing());
        Assert.Equal(0f, Time.timeScale);
        Click(UI_GamePause.instance.bt_Resume);
        Assert.False(Manage.uiGamePauseCreator.IsShowing());
        Assert.True(Manage.uiPlayingUICreator.IsShowing());
        Assert.Equal(1f, Time.timeScale);

        Click(UI_PlayingUI.instance.bt_pause);
        Click(UI_GamePause.instance.bt_Quit);
        Assert.Equal(GameWindowType.Quit_Match, UI_GameWindow.gameWindowType);
        Click(Manage.uiGameWindow.bt_No); // not yet: back to the pause menu
        Assert.Equal(ButtonState.Normal, UI_GamePause.instance.bt_Quit.buttonState);
        Assert.Equal(coins, GameData.ReadMySumCoins());
        Click(UI_GamePause.instance.bt_Quit);
        Click(Manage.uiGameWindow.bt_Yes);

        Assert.True(SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.isGiveUpGame);
        Assert.True(Manage.uiGameOverShowCoins.IsShowing());
        Assert.False(Manage.uiGamePauseCreator.IsShowing());
        Assert.Equal(1, GameData.ReadSumPlayGameTimes());
        // A match given up is paid once, not doubled.
        Assert.Equal(UI_GameOver_ShowCoins.earnedCoins, UI_GameOver_ShowCoins.LastEarnedCoins);
        Assert.Equal(coins + UI_GameOver_ShowCoins.LastEarnedCoins, GameData.ReadMySumCoins());
        Assert.Empty(errors);
        ContinueToTheMenu();
        // Only the team screen's half-length images, which come with its prefab, are missing.
        Assert.All(errors, e => Assert.StartsWith("The index is out of array length!", e));
    }

    [Fact]
    public void OptionsFromThePauseMenuChangeOnlyInMatchSettingsAndBackReturnsToIt()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 3000));
        Click(UI_PlayingUI.instance.bt_pause);
        Click(UI_GamePause.instance.bt_Options);
        UI_Options options = UI_Options.instance;
        Assert.True(Manage.uiOptionsCreator.IsShowing());

        Click(options.bt_SFX);
        Click(options.bt_Tutorials); // the menu's settings wait for the menu
        Click(options.bt_Default);
        Assert.False(GameData.ReadSettingSFX());
        Assert.True(GameData.ReadSettingTutorials());

        Click(options.bt_Back);
        Assert.False(Manage.uiOptionsCreator.IsShowing());
        Assert.True(Manage.uiGamePauseCreator.IsShowing());
        Assert.Equal(0f, Time.timeScale);
        // The options screen's half-length images come with its prefab only (see OptionsMenuTests).
        Assert.All(errors, e => Assert.StartsWith("The index is out of array length!", e));
    }

    [Fact]
    public void AtFullTimeNextShowsTheCoinsSavedDoubledAndContinueReturnsToTheMenu()
    {
        int coins = GameData.ReadMySumCoins();
        Assert.True(RunUntil(() => Manage.uiGameOverCreator.IsShowing(), 30000));
        Assert.Equal(pitch_state.GameOver, SoccerPitchData.pitchCurrentState);

        Click(UI_GameOver.instance.bt_Next);
        Assert.False(Manage.uiGameOverCreator.IsShowing());
        Assert.True(Manage.uiGameOverShowCoins.IsShowing());
        Assert.Equal(2 * UI_GameOver_ShowCoins.earnedCoins, UI_GameOver_ShowCoins.LastEarnedCoins);
        Assert.True(UI_GameOver_ShowCoins.LastEarnedCoins > 0);
        Assert.Equal(coins + UI_GameOver_ShowCoins.LastEarnedCoins, GameData.ReadMySumCoins());
        Assert.Equal(UI_GameOver_ShowCoins.LastEarnedCoins.ToString(), UI_GameOver_ShowCoins.instance.text_Coins.text);
        Assert.Empty(errors);
        ContinueToTheMenu();
        // Only the team screen's half-length images, which come with its prefab, are missing.
        Assert.All(errors, e => Assert.StartsWith("The index is out of array length!", e));
    }
}
