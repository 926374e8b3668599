/*
 * Drives the higher-level club or country selection screen. Show configures a 32-item list,
 * toggles the matching title and may open a one-time hint window for countries; Update then polls
 * the buttons each frame while bt_Enable is set. Next saves the chosen index and sets up club or
 * World Cup data before moving on, Left and Right scroll the list, and the other buttons switch
 * screens or swap the shown kit.
 */
using UnityEngine;

public class UI_ChooseClubOrCountry_HighLevel : MonoInstance<UI_ChooseClubOrCountry_HighLevel>,UIBase{

    public UI_ChooseClubOrCountry_HighLevel_MIRIZO uiChooseClubOrCountry_HighLevel_MIRIZO;

    public UI_ChooseClubOrCountryList_HighLevel uiChooseClubOrCountryList;

    public GameObject objectTitleClub;
    public GameObject objectTitleCountry;
       
    public MyButton bt_Next;
    public MyButton bt_Left;
    public MyButton bt_Right;
    public MyButton bt_ClubOrCountry;
    public MyButton bt_Back;
    public MyButton bt_ChangeClothes;
    private ChooseClubOrConutry chooseWitch;
    /// <summary>
    /// Gate for Update; DisableButtons clears it, so no button or Escape press is handled until
    /// EnableButtons runs.
    /// </summary>
    private bool bt_Enable=true;


    public void Show(UI_ChooseClubOrCountry_HighLevel_Creator _uiParent,ChooseClubOrConutry _chooseWhich,Camera renderCam){
        chooseWitch=_chooseWhich;
        gameObject.SetActiveRecursively(true);
        // A fresh parameter object on each Show; StartPostion stays at its default (0,0), which
        // the list uses for its right bound.
        LeftToRightIteamPara listItemPara=new LeftToRightIteamPara();
        listItemPara.camNormalizedViewPortRect=new Rect(0.358f,0.100f,0.27f,0.8f);
        listItemPara.isRecycle=true;
        listItemPara.IteamSpacing=1.0f;
        listItemPara.ItemNumber=32;
        listItemPara.renderCamera=renderCam;
        listItemPara.chooseWhitch=chooseWitch;
        switch(chooseWitch){
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
            objectTitleClub.active=true;
            objectTitleCountry.active=false;
            break;
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
            objectTitleClub.active=false;
            objectTitleCountry.active=true;
            break;
        }
        uiChooseClubOrCountryList.Show(listItemPara);
        // Only the country path has a first-time hint, and its saved flag is cleared right after,
        // so the window and the disabled buttons appear once.
        switch(chooseWitch){
            
        case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
            if(GameData.ReadShouldShowHintsAtChooseChountry()){    
                DisableButtons();
                ShowGameWindow();
                GameData.SaveShouldShowHintsAtChooseChountry(false);
            }
            break;
        }
        // TV mode wires the extra controller to this screen; otherwise that object is switched
        // off.
        if(AndroidUnityInteract.IsTVModeGame){
            uiChooseClubOrCountry_HighLevel_MIRIZO.CreateButtonRelative(this);
        }else{
            uiChooseClubOrCountry_HighLevel_MIRIZO.SetGameobjectActive(false);
        }
    }

    void Start(){  
    }

    void Update () {
        if(!bt_Enable){
            return;
        }
        if(AndroidUnityInteract.IsTVModeGame){
            uiChooseClubOrCountry_HighLevel_MIRIZO.MyUpdate();
        }
        // Escape acts the same as Back and returns to the main menu.
        if(bt_Back.isClick||Input.GetKeyDown(KeyCode.Escape)){
            bt_Back.isClick=false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub,
                             UI_Manage_Message.UMM_Show_UIMainMenu);
        }
        if(bt_Next.isClick){
            bt_Next.isClick=false;
            switch(chooseWitch){
            case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
                // Choosing a club resets the season counters and groups, stores the index, then
                // rebuilds the roster from the club's initial data.
                GameData.SaveClubModePlayedSumNumber(0);
                GameData.SaveClubModeRefreshCurrentPlayedNumber(0);
                GameData.SaveIsFirstTimeChooseLeague(false);
                GameData.SaveMyClubTeamNumber(uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                GameData.ClearClubAllScoreAndResplitGroup();
                CountryTeamProperties cp=ReadTeamAndPlayerData.GetTeamClubInitialData(uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                int buyPlayerNumber=GameData.ReadClubModeBuyPlayerNumber();
                // Bought players are appended after the club's own: with 5 teammates and 2 bought,
                // newPlayerArray holds 7, and slots 5 and 6 take Club_Mode_Buy_Players[0] and [1].
                if(buyPlayerNumber>0){
                    // Called before Club_Mode_Buy_Players is read below.
                    GameData.ReadClubModeBuyPlayers();
                    int []newPlayerArray=new int[cp.otherTeammatesNumber+buyPlayerNumber];
                    for(int i=0;i<cp.otherTeammatesNumber;i++){
                        newPlayerArray[i]=cp.otherTeammates[i];
                    }
                    for(int i=0;i<buyPlayerNumber;i++){
                        newPlayerArray[i+cp.otherTeammatesNumber]=GameData.Club_Mode_Buy_Players[i];
                    }
                    cp.otherTeammatesNumber=cp.otherTeammatesNumber+buyPlayerNumber;
                    // otherTeammates is replaced with a new array of the grown count and refilled
                    // from newPlayerArray, keeping otherTeammatesNumber equal to the array length.
                    cp.otherTeammates=new int[cp.otherTeammatesNumber];
                    for(int i=0;i<cp.otherTeammatesNumber;i++){
                        cp.otherTeammates[i]=newPlayerArray[i];
                    }
                }
                ReadTeamAndPlayerData.SetTeamClubCurrentData(cp);
                AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.chooseClub,uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub,
                             UI_Manage_Message.UMM_Show_UICareer);
                break;
            case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
                // The country path stores the index, copies the initial team data into the current
                // slot, and redraws the World Cup groups, marking them as split.
                GameData.SaveIsFirstTimeChooseWorldCup(false);
                GameData.SaveMyCountryTeamNumber(uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                ReadTeamAndPlayerData.SetTeamCountryCurrentData(ReadTeamAndPlayerData.GetTeamCountryInitialData(uiChooseClubOrCountryList.listItemPara.currentShowNumber));
                GameData.ReSplitGroupWorldCup();
                GameData.SaveWorldCupHasSplitGroup(true);

                AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.chooseCountry,uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountry,
                             UI_Manage_Message.UMM_Show_GroupStage);
                break;
            }
        }
        if(bt_Left.isClick){
            bt_Left.isClick=false;
            uiChooseClubOrCountryList.MoveRight();
        }
        if(bt_Right.isClick){
            bt_Right.isClick=false;
            uiChooseClubOrCountryList.MoveLeft();
        }
        // The club-or-country button leaves for the matching full-list screen.
        if(bt_ClubOrCountry.isClick){
            bt_ClubOrCountry.isClick=false;
            switch(chooseWitch){
            case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub,
                             UI_Manage_Message.UMM_Show_UIChooseClubAll);
                break;
            case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountry,
                             UI_Manage_Message.UMM_Show_UIChooseCountryAll);
                break;
            }
        }
        if(bt_ChangeClothes.isClick){
            bt_ChangeClothes.isClick=false;
            uiChooseClubOrCountryList.ChangeCurrentShowingClothes();
        }
    }
    public void Hide(){

        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// bt_Back and bt_ChangeClothes keep their button state here and in DisableButtons, but the
    /// bt_Enable gate still stops Update from acting on them.
    /// </summary>
    public void EnableButtons(){
        bt_Enable=true;
        bt_Next.buttonState=ButtonState.Normal;
        bt_Left.buttonState=ButtonState.Normal;
        bt_Right.buttonState=ButtonState.Normal;
        bt_ClubOrCountry.buttonState=ButtonState.Normal;
        uiChooseClubOrCountryList.EnableButtons();
    }

    public void DisableButtons(){
        bt_Enable=false;
        bt_Next.buttonState=ButtonState.Disable;
        bt_Left.buttonState=ButtonState.Disable;
        bt_Right.buttonState=ButtonState.Disable;
        bt_ClubOrCountry.buttonState=ButtonState.Disable;
        uiChooseClubOrCountryList.DisableButtons();
    }

    /// <summary>
    /// Reports the panel's own active flag, which Hide clears.
    /// </summary>
    public bool IsShowing(){
        return gameObject.active;
    }

    /// <summary>
    /// Sets the window type before asking UI_Manage to show it, passing UMM_NULL as the screen to
    /// hide.
    /// </summary>
    void ShowGameWindow(){
        UI_GameWindow.gameWindowType=GameWindowType.RetainWorldCupDatas;
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL,UI_Manage_Message.UMM_Show_GameWindow);
    }
}
