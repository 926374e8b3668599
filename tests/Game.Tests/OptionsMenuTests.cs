/*
 * Opens the options screen from the main menu's button and checks what each control writes to the
 * saved settings. The settings covered are the menu music level, the tutorial, SFX and radar
 * switches, the half length, and the league and cup resets. The resets go through the shared game
 * window, whose Yes or No decides whether saved progress is cleared. One test sets a music arrow's
 * touch flag directly, frame by frame, to check a hold that starts after an abandoned press.
 */
using UnityEngine;
using Xunit;

/// <summary>The options screen, opened from the main menu, and what each of its buttons saves.</summary>
public class OptionsMenuTests : MenuTest
{
    private static UI_Options OpenOptions()
    {
        Click(UI_MainMenu.instance.bt_Options);
        return UI_Options.instance;
    }

    [Fact]
    public void TheMusicAndSwitchesAreSavedDefaultsRestoreThemAndBackReturnsToTheMenu()
    {
        // Starting at 85 shows the step size and the cap. Right gives 95, a second Right would
        // give 105 but stops at 100, and Left then gives 90, so each press moves the level by 10.
        GameData.SaveSettingMenuMusic(85);
        UI_Options options = OpenOptions();
        Assert.True(Manage.uiOptionsCreator.IsShowing());

        Click(options.bt_MusicRight);
        Assert.Equal(95, GameData.ReadSettingMenuMusic());
        Click(options.bt_MusicRight);
        Assert.Equal(100, GameData.ReadSettingMenuMusic()); // no louder than full
        Click(options.bt_MusicLeft);
        Assert.Equal(90, GameData.ReadSettingMenuMusic());
        // One click each turns the three switches off, and each change is saved at once.
        Click(options.bt_Tutorials);
        Click(options.bt_SFX);
        Click(options.bt_RADAR);
        Assert.False(GameData.ReadSettingTutorials());
        Assert.False(GameData.ReadSettingSFX());
        Assert.False(GameData.ReadSettingRADAR());

        Click(options.bt_Default);
        // Default restores the music to 50 and turns all three switches back on.
        Assert.Equal(50, GameData.ReadSettingMenuMusic());
        Assert.True(GameData.ReadSettingTutorials() && GameData.ReadSettingSFX() && GameData.ReadSettingRADAR());

        Click(options.bt_Back);
        Assert.False(Manage.uiOptionsCreator.IsShowing());
        Assert.True(Manage.uiMainMenuCreator.IsShowing());
        Assert.Empty(errors);
    }

    [Fact]
    public void AMusicArrowHeldAfterAPressThatSlidOffStartsItsHoldAfresh()
    {
        GameData.SaveSettingMenuMusic(50);
        UI_Options options = OpenOptions();

        // A finger on Left that slides off and is lifted elsewhere: held, then let go with no click.
        options.bt_MusicLeft.isTouchEnter = true;
        EngineHost.RunFrames(5);
        options.bt_MusicLeft.isTouchEnter = false;
        EngineHost.RunFrames(180);
        // Right held for a moment, shorter than a hold that moves the volume: nothing changes yet.
        options.bt_MusicRight.isTouchEnter = true;
        EngineHost.RunFrames(5);
        // Still 50 after 5 frames shows that Right did not inherit hold time from the earlier,
        // abandoned press on Left.
        Assert.Equal(50, GameData.ReadSettingMenuMusic());
        Assert.Empty(errors);
    }

    [Fact]
    public void TheHalfLengthArrowsChangeAndSaveTheSettingFromZeroToSix()
    {
        UI_Options options = OpenOptions();
        Click(options.bt_HalfLenthLeft);
        Assert.Equal(0, GameData.ReadSettingSystemHalfLength()); // no shorter than the first
        for (int i = 1; i <= 7; i++)
        {
            Click(options.bt_HalfLenthRight);
            // Seven Right presses from 0 climb through 1 to 6, and the seventh press stays at 6.
            Assert.Equal(System.Math.Min(i, 6), GameData.ReadSettingSystemHalfLength()); // no longer than the last
        }
        Click(options.bt_HalfLenthLeft);
        Assert.Equal(5, GameData.ReadSettingSystemHalfLength());
        // The game time is saved together with the half length; after the step back to 5 it reads
        // 16 * 60.
        Assert.Equal(16 * 60f, GameData.ReadSettingSystemGameTime());
        Assert.Empty(errors);
    }

    [Fact]
    public void ResettingTheLeagueAsksFirstThenForgetsTheClubAndItsTraining()
    {
        GameData.SaveIsFirstTimeChooseLeague(false);
        ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(5));
        int player = ReadTeamAndPlayerData.GetTeamClubCurrentData().teammatesStarting[0];
        // Added speed for a starter and a count of bought players are saved first, so the reset
        // has something to clear.
        ReadTeamAndPlayerData.SetClubPlayerAddData(new PlayerAddProperties { ID = player, speed = 4 });
        GameData.SaveClubModeBuyPlayerNumber(2);
        UI_Options options = OpenOptions();

        Click(options.btResetLeague);
        // The reset does not act at once: it opens the game window as a Delete_Club question.
        Assert.Equal(GameWindowType.Delete_Club, UI_GameWindow.gameWindowType);
        Assert.Equal(ButtonState.Disable, options.bt_SFX.buttonState); // the options wait behind the question
        Click(Manage.uiGameWindow.bt_No);
        // No closes the question and leaves the league flag as it was.
        Assert.False(GameData.ReadIsFirstTimeChooseLeague());

        Click(options.btResetLeague);
        Click(Manage.uiGameWindow.bt_Yes);
        Assert.True(GameData.ReadIsFirstTimeChooseLeague());
        // Yes clears the player's added speed and the bought-player count, and marks the league as
        // not yet chosen. The options screen stays up with its buttons enabled again.
        Assert.Equal(0, ReadTeamAndPlayerData.GetClubPlayerAddData(player).speed);
        Assert.Equal(0, GameData.ReadClubModeBuyPlayerNumber());
        Assert.True(Manage.uiOptionsCreator.IsShowing());
        Assert.Equal(ButtonState.Normal, options.bt_SFX.buttonState);
        Assert.Empty(errors);
    }

    [Fact]
    public void ResettingTheCupForgetsTheCountryAndItsAddedCapacity()
    {
        GameData.SaveIsFirstTimeChooseWorldCup(false);
        // Added capacity and the hint flag are given non-default values, so the cup reset has
        // something to clear.
        GameData.SaveWorldCupAddCapacity(7);
        GameData.SaveShouldShowHintsAtChooseChountry(true);
        UI_Options options = OpenOptions();

        Click(options.btResetCup);
        Assert.Equal(GameWindowType.Delete_Country, UI_GameWindow.gameWindowType);
        Click(Manage.uiGameWindow.bt_Yes);

        Assert.True(GameData.ReadIsFirstTimeChooseWorldCup());
        Assert.Equal(0, GameData.ReadWorldCupAddCapacity());
        // Besides the first-time cup flag, the cup reset also clears the added capacity and the
        // country-choice hint flag.
        Assert.False(GameData.ReadShouldShowHintsAtChooseChountry());
        Assert.True(Manage.uiOptionsCreator.IsShowing());
        Assert.Empty(errors);
    }
}
