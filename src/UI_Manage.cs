/*
 * Routes paired hide/show requests to the game's UI screens through one persistent singleton.
 * HandleMessage takes a screen to hide and a screen to show; with no hide it shows at once, with
 * no show it hides at once, and with both it disables the old screen's buttons and brings up the
 * loading screen. The pair is stored, and HideAndLoadUI then hides the old screen, shows the new
 * one with buttons off and closes loading, after which EnableShowUI turns the new screen's buttons
 * on. DisableOrHideUI and EnableOrShowing map each message to its screen component, which must be
 * assigned in the Inspector.
 */
using System;
using UnityEngine;

/// <summary>
/// Hide values are handled only by DisableOrHideUI and Show values only by EnableOrShowing; a value
/// sent to the other method matches no case and is ignored. UMM_NULL stands for "nothing on this
/// side" in HandleMessage.
/// </summary>
public enum UI_Manage_Message
{
    //NULL
    UMM_NULL,

    //Main men
    UMM_Hide_UIMainMenu,
    UMM_Show_UIMainMenu,
    
    //Double Touch
    UMM_Hide_UIDoubleTouch,
    UMM_Show_UIDoubleTouch,

    //PlayingUI
    UMM_Hide_UIPlaying,
    UMM_Show_UIPlaying,

    //PlayingBack
    UMM_Hide_PlayingBack,
    UMM_Show_PlayingBack,

    //Game Pause
    UMM_Hide_GamePause,
    UMM_Show_GamePause,

    //Career
    UMM_Hide_UICareer,
    UMM_Show_UICareer,

    //Choose Club or Country
    UMM_Hide_UIChooseClub,
    UMM_Show_UIChooseClub,
    UMM_Hide_UIChooseCountry,
    UMM_Show_UIChooseCountry,

    //Choose Club or Country All
    UMM_Hide_UIChooseClubAll,
    UMM_Show_UIChooseClubAll,
    UMM_Hide_UIChooseCountryAll,
    UMM_Show_UIChooseCountryAll,

    //Select Left Team
    UMM_Hide_UIChooseSelectLeftTeamAll,
    UMM_Show_UIChooseSelectLeftTeamAll,
    UMM_Hide_UIChooseSelectRightTeamAll,
    UMM_Show_UIChooseSelectRightTeamAll,

    //Team Management
    UMM_Hide_UITeamManagement,
    UMM_Show_UITeamManagement,

    //Standings
    UMM_Hide_UIStanding,
    UMM_Show_UIStanding,

    //Choose Kits
    UMM_Hide_UIChooseKits,
    UMM_Show_UIChooseKits,

    //MySquad
    UMM_Hide_MySquad,
    UMM_Show_MySquad,

    //Group Stage
    UMM_Hide_GroupStage,
    UMM_Show_GroupStage,
    UMM_Hide_GroupStageAll,
    UMM_Show_GroupStageAll,

    //Select Teams
    UMM_Hide_SelectTeams,
    UMM_Show_SelectTeams,

    //Options
    UMM_Hide_Options,
    UMM_Show_Options,

    //Transfers
    UMM_Hide_Transfers,
    UMM_Show_Transfers,

    //Training
    UMM_Hide_Training,
    UMM_Show_Training,

    //Store
    UMM_Hide_Store,
    UMM_Show_Store,

    //GameStart
    UMM_Hide_GameStart,
    UMM_Show_GameStart,

    UMM_Hide_GameOver,
    UMM_Show_GameOver,

    /// <summary>
    /// GameCoins messages drive uiGameOverShowCoins.
    /// </summary>
    UMM_Hide_GameCoins,
    UMM_Show_GameCoins,

    //Fixtures
    UMM_Hide_Fixtures,
    UMM_Show_Fixtures,

    //LoadingDirectly
    UMM_Hide_GameLoadingDirectly,
    UMM_Show_GameLoadingDirectly,

    //Hide GameLoadingSlowly
    UMM_Hide_GameLoadingSlowly,

    //BackgroundGame
    UMM_Hide_GameBackGround,
    UMM_Show_GameBackGround,

    //Game Window
    UMM_Hide_GameWindow,
    UMM_Show_GameWindow,

    //Game Money
    UMM_Hide_GameMoney,
    UMM_Show_GameMoney,

    //LoadGameUILoading
    UMM_Loading_GameLoadingScene,

    //LimitedTimeBuy
    UMM_Hide_LimitedTimeBuy,
    UMM_Show_LimitedTimeBuy,

    //LoginAward
    UMM_Hide_LoginAward,
    UMM_Show_LoginAward,

    //Club_HintsShouldTraning
    UMM_Hide_Club_HintsShouldTraning,
    UMM_Show_Club_HintsShouldTraning,

    UMM_Hide_Tutorial,
    UMM_Show_Tutorial,

    UMM_Hide_Help,
    UMM_Show_Help,
}

//UI Using Level
public enum UsingUILevel
{
    /// <summary>
    /// High is the first member, so it is the default value of UI_Manage.uiUsingUILevel until code
    /// assigns it.
    /// </summary>
    High,
    Low,
}

//Using For UI Manage
public class UI_Manage : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake only; later copies never replace it.
    /// </summary>
    private static UI_Manage instance;  //Singleton
    /// <summary>
    /// Static, so it stays shared across scenes; only the choose-club and choose-country cases read
    /// it, to pick between the high- and low-level screen.
    /// </summary>
    public static UsingUILevel uiUsingUILevel;  //Current UI Level
    /// <summary>
    /// Both fields are overwritten on every HandleMessage call, including direct show or hide
    /// calls, so HideAndLoadUI and EnableShowUI act on the most recent pair.
    /// </summary>
    private UI_Manage_Message CurrentHideMsg;
    private UI_Manage_Message CurrentShowMsg;

    /// <summary>
    /// Each case dereferences its field without a null check, so any screen that is sent a message
    /// must be assigned in the Inspector.
    /// </summary>
    public UI_DoubleTouch_Creator               uiDoubleTouchCreator;               //Double Touch
    public UI_PlayingUI_Creator                 uiPlayingUICreator;                 //Playing UI
    public UI_GamePause_Creator                 uiGamePauseCreator;                 //Game Pause
    public UI_MainMenu_Creator                  uiMainMenuCreator;                  //Main Menu
    /// <summary>
    /// Used when uiUsingUILevel is High.
    /// </summary>
    public UI_ChooseClubOrCountry_HighLevel_Creator uiChooseClubOrCountry_HighLevelCreator; //Choose Club or country
    /// <summary>
    /// Used when uiUsingUILevel is Low.
    /// </summary>
    public UI_ChooseClubOrCountry_Creator       uiChooseClubOrCountryCreator;       //Choose Club Or Country
    /// <summary>
    /// One screen shared by four message pairs: choose club, choose country, select left team and
    /// select right team.
    /// </summary>
    public UI_ChooseClubOrCountryAll_Creator    ui_ChooseClubOrCountryAll_Creator;  //Choose Club or Country and selection team
    public UI_Career_Creator                    uiCareerCreator;                    //Career Creator
    public UI_TeamManagement_Creator            uiTeamManagementCreator;            //Team Management Creator
    public UI_Standing_Creator                  uiStandingCreator;                  //Standings Creator
    public UI_ChooseKits_Creator                uiChooseKits;                       //Choose Kits Creator
    public UI_MySquad_Creator                   uiMySquadCreator;                   //MySquad Creator
    public UI_GroupStage_Creator                uiGroupStageCreator;                //GroupStage Creator
    public UI_GroupStageAll_Creator             uiGroupStageAllCreator;             //GroupStageAll Creator
    public UI_SelectTeams_Creator               uiSelectTeamCreator;                //Select Teams Creator
    public UI_Options_Creator                   uiOptionsCreator;                   //Options Creator
    public UI_Transfers_Creator                 uiTransfersCreator;                 //Transfers Creator
    public UI_Training_Creator                  uiTrainingCreator;                  //Training Creator
    public UI_Store_Creator                     uiStoreCreator;                     //Store Creator
    /// <summary>
    /// Shown during the two-stage transition and hidden by HideAndLoadUI or the GameLoading
    /// messages.
    /// </summary>
    public UI_GameLoading                       uiGameLoading;                      //UIGameLoading
    /// <summary>
    /// A plain GameObject switched on and off as a whole with its children, not a creator
    /// component.
    /// </summary>
    public GameObject                           uiBackground;                       //Background
    public UI_GameStart_Creator                 uiGameStartCreator;                 //GameStart
    public UI_GameWindow                        uiGameWindow;                       //Game Window
    public UI_GameMoneyShow                     uiGameMoneyShow;                    //Game Money For Show
    public UI_GameOver_Creator                  uiGameOverCreator;                  //GameOver Creator
    public UI_GameOver_ShowCoins_Creator        uiGameOverShowCoins;                //GameOverShowCoins
    public UI_ExitTheGame                       ui_ExitTheGame;                     //Exit The Game Creator
    public UI_Fixture_Creator                   uiFixtureCreator;                   //Fixture Creator
    public UI_PlayingBack_Creator               uiPlayingBackCreator;               //Play Back
    public UI_Tutorial_Creator                  uiTutorialCreator;                  //Tutorial Creator
    public UI_Help_Creator                      uiHelpCreator;                      //Help Creator

    public UI_LimitedTimeBuy_Creator            uiLimLimitedTimeBuyCreator;                //Limited Time Buy Creator
    public UI_LoginAward_Creator                uiLoginAwardCreator;                //Login Award Creator
    public UI_Club_HintsShouldTraning_Creator   uiClubHintsShouldTraningCreator;   //Club HintsShould Traning Creator




    /// <summary>
    /// Returns null until the first UI_Manage has run Awake.
    /// </summary>
    public static UI_Manage GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// The first instance survives scene loads; any later one removes its own component so only one
    /// stays registered.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            // Keeps the manager and its screen references alive when another scene loads.
            DontDestroyOnLoad(this);
            instance = this;
        }
        else
        {
            Destroy(this);
        }
    }

   

    /// <summary>
    /// Handle UI Message
    /// </summary>
    /// <param name="HideUI"></param>
    public void HandleMessage(UI_Manage_Message HideUI,UI_Manage_Message ShowUI)
    {
        // Stored before branching so a later HideAndLoadUI and EnableShowUI can finish this same
        // transition.
        CurrentHideMsg = HideUI;
        CurrentShowMsg = ShowUI;

        //Show UI Directly
        if (HideUI == UI_Manage_Message.UMM_NULL)
        {
            // The screen is shown with buttons disabled, then the second call enables them
            // straight away. If both arguments are UMM_NULL, neither call matches a case and
            // nothing happens.
            EnableOrShowing(ShowUI, true);

            //Enable UI Immediately
            EnableOrShowing(ShowUI, false);
        }
        else
        {
            // Hide with no show removes the old screen immediately, with no loading screen.
            if (ShowUI == UI_Manage_Message.UMM_NULL)
            {
                //Hide UI Directly
                DisableOrHideUI(HideUI, true);
            }
            else
            {
                //Hide UI With Loading UI
                DisableOrHideUI(HideUI, false);  //Hidding UI
                // The old screen stays visible with its buttons off; the switch completes only
                // when HideAndLoadUI is called.
                uiGameLoading.Show();                 //ShowingLoading     
            }
        }
    }
  
    /// <summary>
    /// Handle Hidding
    /// </summary>
    /// <param name="HideUI"></param>
    public void DisableOrHideUI(UI_Manage_Message HideUI, bool isHiding)
    {
        // With isHiding true a screen is hidden. With false it stays visible and only its buttons
        // are disabled, which is the first stage of a loading transition.
        switch (HideUI)
        {
            //Main Menu
            case UI_Manage_Message.UMM_Hide_UIMainMenu:
                if (isHiding)
                {
                    uiMainMenuCreator.Hide();
                }
                else
                {
                    uiMainMenuCreator.DisableButtons();
                }
                break;

            //Double Touch
            case UI_Manage_Message.UMM_Hide_UIDoubleTouch:
                if (isHiding)
                {
                    uiDoubleTouchCreator.Hide();
                }
                else
                {
                    uiDoubleTouchCreator.DisableButtons();
                }
                break;

            //PlayingUI
            case UI_Manage_Message.UMM_Hide_UIPlaying:
                if (isHiding)
                {
                    uiPlayingUICreator.Hide();
                }
                else
                {
                    uiPlayingUICreator.DisableButtons();
                }            
                break;

            //Play Back
            case UI_Manage_Message.UMM_Hide_PlayingBack:
                if (isHiding)
                {
                    uiPlayingBackCreator.Hide();
                }
                else
                {
                    uiPlayingBackCreator.DisableButtons();
                }
                break;

            //Game Pause
            case UI_Manage_Message.UMM_Hide_GamePause:
                if (isHiding)
                {
                    uiGamePauseCreator.Hide();
                }
                else
                {
                    uiGamePauseCreator.DisableButtons();
                }
                break;

            //Career
            case UI_Manage_Message.UMM_Hide_UICareer:
                if (isHiding)
                {
                    uiCareerCreator.Hide();
                }
                else
                {
                    uiCareerCreator.DisableButtons();
                }
                break;

            //Choose Club
            case UI_Manage_Message.UMM_Hide_UIChooseClub:

                //Using High Level UI
                if (uiUsingUILevel == UsingUILevel.High)
                {
                    // With uiUsingUILevel High the high-level creator is hidden; with Low the
                    // low-level one is; club and country share each creator.
                    if (isHiding)
                    {
                        uiChooseClubOrCountry_HighLevelCreator.Hide();
                    }
                    else
                    {
                        uiChooseClubOrCountry_HighLevelCreator.DisableButtons();
                    }
                }
                //Using Low Level UI
                else if (uiUsingUILevel == UsingUILevel.Low)
                {
                    if (isHiding)
                    {
                        uiChooseClubOrCountryCreator.Hide(); //Hide the Low Level UI
                    }
                    else
                    {
                        uiChooseClubOrCountryCreator.DisableButtons();
                    }
                }
                break;

            //Choose Country
            case UI_Manage_Message.UMM_Hide_UIChooseCountry:

                //Using High Level UI
                if (uiUsingUILevel == UsingUILevel.High)
                {
                    if (isHiding)
                    {
                        uiChooseClubOrCountry_HighLevelCreator.Hide();
                    }
                    else
                    {
                        uiChooseClubOrCountry_HighLevelCreator.DisableButtons();
                    }
                }
                //Using Low Level UI
                else if (uiUsingUILevel == UsingUILevel.Low)
                {
                    if (isHiding)
                    {
                        uiChooseClubOrCountryCreator.Hide(); //Hide the Low Level UI
                    }
                    else
                    {
                        uiChooseClubOrCountryCreator.DisableButtons();
                    }
                }
                break;

            //Choose Club or Countryand team
            case UI_Manage_Message.UMM_Hide_UIChooseClubAll:
                // All four "All" messages reach the same screen, so hiding after any of them hides
                // it whatever mode it was opened in.
                if (isHiding)
                {
                    ui_ChooseClubOrCountryAll_Creator.Hide();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Hide_UIChooseCountryAll:
                if (isHiding)
                {
                    ui_ChooseClubOrCountryAll_Creator.Hide();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Hide_UIChooseSelectLeftTeamAll:
                if (isHiding)
                {
                    ui_ChooseClubOrCountryAll_Creator.Hide();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Hide_UIChooseSelectRightTeamAll:
                if (isHiding)
                {
                    ui_ChooseClubOrCountryAll_Creator.Hide();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                break;

            //Team Management
            case UI_Manage_Message.UMM_Hide_UITeamManagement:
                if (isHiding)
                {
                    uiTeamManagementCreator.Hide();
                }
                else
                {
                    uiTeamManagementCreator.DisableButtons();
                }
                break;

            //Standings
            case UI_Manage_Message.UMM_Hide_UIStanding:
                if (isHiding)
                {
                    uiStandingCreator.Hide();
                }
                else
                {
                    uiStandingCreator.DisableButtons();
                }
                break;

            //Choose Kits
            case UI_Manage_Message.UMM_Hide_UIChooseKits:
                if (isHiding)
                {
                    uiChooseKits.Hide();
                }
                else
                {
                    uiChooseKits.DisableButtons();
                }
                break;

            //MySquad
            case UI_Manage_Message.UMM_Hide_MySquad:
                if (isHiding)
                {
                    uiMySquadCreator.Hide();
                }
                else
                {
                    uiMySquadCreator.DisableButtons();
                }
                break;

            //Group Stage
            case UI_Manage_Message.UMM_Hide_GroupStage:
                if (isHiding)
                {
                    uiGroupStageCreator.Hide();
                }
                else
                {
                    uiGroupStageCreator.DisableButtons();
                }
                break;
            case UI_Manage_Message.UMM_Hide_GroupStageAll:
                if (isHiding)
                {
                    uiGroupStageAllCreator.Hide();
                }
                else
                {
                    uiGroupStageAllCreator.DisableButtons();
                }
                break;

            //Select Teams
            case UI_Manage_Message.UMM_Hide_SelectTeams:
                if (isHiding)
                {
                    uiSelectTeamCreator.Hide();
                }
                else
                {
                    uiSelectTeamCreator.DisableButtons();
                }
                break;

            //Options
            case UI_Manage_Message.UMM_Hide_Options:
                if (isHiding)
                {
                    uiOptionsCreator.Hide();
                }
                else
                {
                    uiOptionsCreator.DisableButtons();
                }
                break;

            //Transfers
            case UI_Manage_Message.UMM_Hide_Transfers:
                if (isHiding)
                {
                    uiTransfersCreator.Hide();
                }
                else
                {
                    uiTransfersCreator.DisableButtons();
                }
                break;

            //Training
            case UI_Manage_Message.UMM_Hide_Training:
                if (isHiding)
                {
                    uiTrainingCreator.Hide();
                }
                else
                {
                    uiTrainingCreator.DisableButtons();
                }
                break;

            //Store
            case UI_Manage_Message.UMM_Hide_Store:
                if (isHiding)
                {
                    uiStoreCreator.Hide();
                }
                else
                {
                    uiStoreCreator.DisableButtons();
                }
                break;
            //GameStart
            case UI_Manage_Message.UMM_Hide_GameStart:
                if (isHiding)
                {
                    uiGameStartCreator.Hide();
                }
                else
                {
                    uiGameStartCreator.DisableButtons();
                }
                break;

            //Game Over
            case UI_Manage_Message.UMM_Hide_GameOver:
                if (isHiding)
                {
                    uiGameOverCreator.Hide();
                }
                else
                {
                    uiGameOverCreator.DisableButtons();
                }
                break;

            // Hides the coins screen shown after a match.
            case UI_Manage_Message.UMM_Hide_GameCoins:
                if (isHiding)
                {
                    uiGameOverShowCoins.Hide();
                }
                else
                {
                    uiGameOverShowCoins.DisableButtons();
                }
                break;

            //Fixtures
            case UI_Manage_Message.UMM_Hide_Fixtures:
                if (isHiding)
                {
                    uiFixtureCreator.Hide();
                }
                else
                {
                    uiFixtureCreator.DisableButtons();
                }
                break;

            //Hiding Loading Directly 
            case UI_Manage_Message.UMM_Hide_GameLoadingDirectly:
                // Both loading cases ignore isHiding; Directly calls SetHide and Slowly calls Hide
                // on the same loading screen.
                uiGameLoading.SetHide();
                break;

            //Hiding Loading slowly
            case UI_Manage_Message.UMM_Hide_GameLoadingSlowly:
                uiGameLoading.Hide();
                break;

            //Hide Game BackGround
            case UI_Manage_Message.UMM_Hide_GameBackGround:
                // Changes the active state of the background object and all its children.
                uiBackground.SetActiveRecursively(false);
                break;

            //Hide Game Window
            case UI_Manage_Message.UMM_Hide_GameWindow:
                // From here down to the Tutorial case, isHiding is ignored and Hide is called, so
                // in a loading transition these screens vanish at once rather than just losing
                // their buttons.
                uiGameWindow.Hide();
                break;

            //Hide Game Money
            case UI_Manage_Message.UMM_Hide_GameMoney:
                uiGameMoneyShow.Hide();
                break;

            //Limited Time
            case UI_Manage_Message.UMM_Hide_LimitedTimeBuy:
                uiLimLimitedTimeBuyCreator.Hide();
                break;

            //LoginAward
            case UI_Manage_Message.UMM_Hide_LoginAward:
                uiLoginAwardCreator.Hide();
                break;

            //Club_HintsShouldTraning
            case UI_Manage_Message.UMM_Hide_Club_HintsShouldTraning:
                uiClubHintsShouldTraningCreator.Hide();
                break;

            //Tutorial
            case UI_Manage_Message.UMM_Hide_Tutorial:
                // Tutorial and Help follow the usual flag pattern again.
                if (isHiding)
                {
                    uiTutorialCreator.Hide();
                }
                else
                {
                    uiTutorialCreator.DisableButtons();
                }
                break;

            //Help
            case UI_Manage_Message.UMM_Hide_Help:
                if (isHiding)
                {
                    uiHelpCreator.Hide();
                }
                else
                {
                    uiHelpCreator.DisableButtons();
                }
                break;
        }
    }

    /// <summary>
    /// Handle Enabling or Showing
    /// </summary>
    /// <param name="ShowUI"></param>
    public void EnableOrShowing(UI_Manage_Message ShowUI,bool isShowing)
    {
        // With isShowing true a screen is shown with its buttons disabled; with false only its
        // buttons are enabled. Input therefore stays off until a second call with false, from
        // HandleMessage or EnableShowUI.
        switch (ShowUI)
        {
            //Main Menu
            case UI_Manage_Message.UMM_Show_UIMainMenu:
                if (isShowing)
                {
                    uiMainMenuCreator.Show();
                    uiMainMenuCreator.DisableButtons();
                }
                else
                {
                    uiMainMenuCreator.EnableButtons();
                }
                break;

            //Double Touch
            case UI_Manage_Message.UMM_Show_UIDoubleTouch:
                if (isShowing)
                {
                    uiDoubleTouchCreator.Show();
                    uiDoubleTouchCreator.DisableButtons();
                }
                else
                {
                    uiDoubleTouchCreator.EnableButtons();
                }
                break;

            //PlayingUI
            case UI_Manage_Message.UMM_Show_UIPlaying:
                if (isShowing)
                {
                    uiPlayingUICreator.Show();
                    uiPlayingUICreator.DisableButtons();
                }
                else
                {
                    uiPlayingUICreator.EnableButtons();
                }
                break;

            //Play Back
            case UI_Manage_Message.UMM_Show_PlayingBack:
                if (isShowing)
                {
                    uiPlayingBackCreator.Show();
                    uiPlayingBackCreator.DisableButtons();
                }
                else
                {
                    uiPlayingBackCreator.EnableButtons();
                }
                break;

            //Game Pause
            case UI_Manage_Message.UMM_Show_GamePause:
                if (isShowing)
                {
                    uiGamePauseCreator.Show();
                    uiGamePauseCreator.DisableButtons();
                }
                else
                {
                    uiGamePauseCreator.EnableButtons();
                }
                break;

            //Career
            case UI_Manage_Message.UMM_Show_UICareer:
                if (isShowing)
                {
                    uiCareerCreator.Show();
                    uiCareerCreator.DisableButtons();
                }
                else
                {
                    uiCareerCreator.EnableButtons();
                }
                break;

            //Choose Club
            case UI_Manage_Message.UMM_Show_UIChooseClub:

                //Using High Level UI
                if (uiUsingUILevel == UsingUILevel.High)
                {
                    // High level shows the high-level creator and Low the low-level one, each
                    // opened in club mode; the country case below passes country mode instead.
                    if (isShowing)
                    {
                        uiChooseClubOrCountry_HighLevelCreator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub);
                        uiChooseClubOrCountry_HighLevelCreator.DisableButtons();
                    }
                    else
                    {
                        uiChooseClubOrCountry_HighLevelCreator.EnableButtons();
                    }
                }
                //Using Low Level UI
                else if (uiUsingUILevel == UsingUILevel.Low)
                {
                    if (isShowing)
                    {
                        uiChooseClubOrCountryCreator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub);
                        uiChooseClubOrCountryCreator.DisableButtons();
                    }
                    else
                    {
                        uiChooseClubOrCountryCreator.EnableButtons();
                    }
                }               
                break;

            //Choose Country
            case UI_Manage_Message.UMM_Show_UIChooseCountry:             
                //Using High Level UI
                if (uiUsingUILevel == UsingUILevel.High)
                {
                    if (isShowing)
                    {
                    
                        uiChooseClubOrCountry_HighLevelCreator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry);
                        uiChooseClubOrCountry_HighLevelCreator.DisableButtons();
                    }
                    else
                    {
                        uiChooseClubOrCountry_HighLevelCreator.EnableButtons();
                    }
                }
                //Using Low Level UI
                else if (uiUsingUILevel == UsingUILevel.Low)
                {
                    if (isShowing)
                    {
                        uiChooseClubOrCountryCreator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry);
                        uiChooseClubOrCountryCreator.DisableButtons();
                    }
                    else
                    {
                        uiChooseClubOrCountryCreator.EnableButtons();
                    }
                }
               
                break;

            //Choose Club or Country and team
            case UI_Manage_Message.UMM_Show_UIChooseClubAll:
                // The shared "All" screen gets a different mode per message: club, country, then
                // left or right team selection.
                if (isShowing)
                {               
                    ui_ChooseClubOrCountryAll_Creator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub);
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_UIChooseCountryAll:
                if (isShowing)
                {
                    
                    ui_ChooseClubOrCountryAll_Creator.Show(ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry);
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.EnableButtons();
                }
                break;


            case UI_Manage_Message.UMM_Show_UIChooseSelectLeftTeamAll:
                if (isShowing)
                {
                    ui_ChooseClubOrCountryAll_Creator.Show(ChooseClubOrConutry.SelectTeam_SelectLeft);
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_UIChooseSelectRightTeamAll:
                if (isShowing)
                {
                    ui_ChooseClubOrCountryAll_Creator.Show(ChooseClubOrConutry.SelectTeam_SelectRight);
                    ui_ChooseClubOrCountryAll_Creator.DisableButtons();
                }
                else
                {
                    ui_ChooseClubOrCountryAll_Creator.EnableButtons();
                }
                break;

            //Team Management
            case UI_Manage_Message.UMM_Show_UITeamManagement:
                if (isShowing)
                {
                    uiTeamManagementCreator.Show();
                    uiTeamManagementCreator.DisableButtons();
                }
                else
                {
                    uiTeamManagementCreator.EnableButtons();
                }
                break;

            //Standings
            case UI_Manage_Message.UMM_Show_UIStanding:
                if (isShowing)
                {
                    uiStandingCreator.Show();
                    uiStandingCreator.DisableButtons();
                }
                else
                {
                    uiStandingCreator.EnableButtons();
                }
                break;

            //Choose Kits
            case UI_Manage_Message.UMM_Show_UIChooseKits:
                if (isShowing)
                {
                    uiChooseKits.Show();
                    uiChooseKits.DisableButtons();
                }
                else
                {
                    uiChooseKits.EnableButtons();
                }
                break;

            //MySquad
            case UI_Manage_Message.UMM_Show_MySquad:
                if (isShowing)
                {
                    uiMySquadCreator.Show();
                    uiMySquadCreator.DisableButtons();
                }
                else
                {
                    uiMySquadCreator.EnableButtons();
                }
                break;

            //Group Stage
            case UI_Manage_Message.UMM_Show_GroupStage:
                if (isShowing)
                {
                    uiGroupStageCreator.Show();
                    uiGroupStageCreator.DisableButtons();
                }
                else
                {
                    uiGroupStageCreator.EnableButtons();
                }
                break;
            case UI_Manage_Message.UMM_Show_GroupStageAll:
                if (isShowing)
                {
                    uiGroupStageAllCreator.Show();
                    uiGroupStageAllCreator.DisableButtons();
                }
                else
                {
                    uiGroupStageAllCreator.EnableButtons();
                }
                break;

            //Select Teams
            case UI_Manage_Message.UMM_Show_SelectTeams:
                if (isShowing)
                {
                    uiSelectTeamCreator.Show();
                    uiSelectTeamCreator.DisableButtons();
                }
                else
                {
                    uiSelectTeamCreator.EnableButtons();
                }
                break;

            //Options
            case UI_Manage_Message.UMM_Show_Options:
                if (isShowing)
                {
                    uiOptionsCreator.Show();
                    uiOptionsCreator.DisableButtons();
                }
                else
                {
                    uiOptionsCreator.EnableButtons();
                }
                break;

            //Transfers
            case UI_Manage_Message.UMM_Show_Transfers:
                if (isShowing)
                {
                    uiTransfersCreator.Show();
                    uiTransfersCreator.DisableButtons();
                }
                else
                {
                    uiTransfersCreator.EnableButtons();
                }
                break;

            //Training
            case UI_Manage_Message.UMM_Show_Training:
                if (isShowing)
                {
                    uiTrainingCreator.Show();
                    uiTrainingCreator.DisableButtons();
                }
                else
                {
                    uiTrainingCreator.EnableButtons();
                }
                break;

            //Store
            case UI_Manage_Message.UMM_Show_Store:
                if (isShowing)
                {
                    uiStoreCreator.Show();
                    uiStoreCreator.DisableButtons();
                }
                else
                {
                    uiStoreCreator.EnableButtons();
                }
                break;

            //GameStart
            case UI_Manage_Message.UMM_Show_GameStart:
                if (isShowing)
                {
                    uiGameStartCreator.Show();
                    uiGameStartCreator.DisableButtons();
                }
                else
                {
                    uiGameStartCreator.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_GameWindow:
                if (isShowing)
                {
                    uiGameWindow.Show();
                    uiGameWindow.DisableButtons();
                }
                else
                {
                    uiGameWindow.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_GameMoney:
                if (isShowing)
                {
                    uiGameMoneyShow.Show();
                    uiGameMoneyShow.DisableButtons();
                }
                else
                {
                    uiGameMoneyShow.EnableButtons();
                }
                break;

            //Game Over
            case UI_Manage_Message.UMM_Show_GameOver:
                if (isShowing)
                {
                    uiGameOverCreator.Show();
                    uiGameOverCreator.DisableButtons();
                }
                else
                {
                    uiGameOverCreator.EnableButtons();
                }
                break;
            // Shown without disabling buttons, and a call with false does nothing, so EnableShowUI
            // has no effect on this screen.
            case UI_Manage_Message.UMM_Show_GameCoins:
                if (isShowing)
                {
                    uiGameOverShowCoins.Show();
                }
                break;

            //Fixtures
            case UI_Manage_Message.UMM_Show_Fixtures:
                if (isShowing)
                {
                    uiFixtureCreator.Show();
                    uiFixtureCreator.DisableButtons();
                }
                else
                {
                    uiFixtureCreator.EnableButtons();
                }
                break;

            

            // These three pop-ups are shown without first disabling their buttons; a false call
            // still enables them.
            case UI_Manage_Message.UMM_Show_LimitedTimeBuy:
                if (isShowing)
                {
                    uiLimLimitedTimeBuyCreator.Show();
                   
                }
                else
                {
                    uiLimLimitedTimeBuyCreator.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_LoginAward:
                if (isShowing)
                {
                    uiLoginAwardCreator.Show();

                }
                else
                {
                    uiLoginAwardCreator.EnableButtons();
                }
                break;

            case UI_Manage_Message.UMM_Show_Club_HintsShouldTraning:
                if (isShowing)
                {
                    uiClubHintsShouldTraningCreator.Show();

                }
                else
                {
                    uiClubHintsShouldTraningCreator.EnableButtons();
                }
                break;

           

            //Showing Loading Directly
            case UI_Manage_Message.UMM_Show_GameLoadingDirectly:
                // Ignores isShowing and shows the loading screen right away.
                uiGameLoading.SetShowing();
                break;


            //Show Game BackGround
            case UI_Manage_Message.UMM_Show_GameBackGround:
                // Ignores the flag; on the direct-show path it runs twice, which leaves the
                // background active.
                uiBackground.SetActiveRecursively(true);
                break;

            //Load Game Scene
            case UI_Manage_Message.UMM_Loading_GameLoadingScene:
                // Runs regardless of the flag, so on the direct-show path of HandleMessage it runs
                // on both calls. It switches off the background and calls UI_GamePause.ClearSystem
                // before loading the scene named "GameLoading", which must be in the build.
                uiBackground.SetActiveRecursively(false);
                UI_GamePause.ClearSystem();
                Application.LoadLevel("GameLoading");
                break;

            //Tutorial
            case UI_Manage_Message.UMM_Show_Tutorial:
                if (isShowing)
                {
                    uiTutorialCreator.Show();
                    uiTutorialCreator.DisableButtons();
                }
                else
                {
                    uiTutorialCreator.EnableButtons();
                }
                break;

            //Help
            case UI_Manage_Message.UMM_Show_Help:
                if (isShowing)
                {
                    uiHelpCreator.Show();
                    uiHelpCreator.DisableButtons();
                }
                else
                {
                    uiHelpCreator.EnableButtons();
                }
                break;
        }

    }

    /// <summary>
    /// Second stage of a transition started with both a hide and a show message: the old screen is
    /// fully hidden, the new one is shown with its buttons off, then the loading screen closes.
    /// </summary>
    public void HideAndLoadUI()
    {
        DisableOrHideUI(CurrentHideMsg, true);
        EnableOrShowing(CurrentShowMsg, true);
        uiGameLoading.Hide();
    }

    /// <summary>
    /// Third stage: enables the buttons of the screen named by the last ShowUI.
    /// </summary>
    public void EnableShowUI()
    {
        EnableOrShowing(CurrentShowMsg, false);
    }

}
