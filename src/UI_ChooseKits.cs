/*
 * Shows the kit-selection screen before a match. Show reads the current game mode to find both
 * team numbers, decides which side serves and stores it, swaps the teams so the serving side sits
 * on the left, then loads flags, names and both kits per team. Update polls the buttons while
 * bt_Enable is set: the side buttons drive the two kit pickers, Back routes by mode and tournament
 * progress, and Next turns the pickers' sides into kit numbers saved for the current mode.
 */
using UnityEngine;

public class UI_ChooseKits : MonoInstance<UI_ChooseKits> ,UIBase{
    public UI_ChooseKits_MIRIZO uiChooseKitsMIRIZO;
    public ChangeTextureGraduateDisapear uiLeftChangeClothes;
    public ChangeTextureGraduateDisapear uiRightChangeClothes;
    public MyButton bt_Back;
    public MyButton bt_Next;
    public MyButton bt_LeftLeft;
    public MyButton bt_LeftMiddle;
    public MyButton bt_LeftRight;
    public MyButton bt_RightLeft;
    public MyButton bt_RightMiddle;
    public MyButton bt_RightRight;
    public GUITexture guiLeftTeamFlag;
    public GUITexture guiRightTeamFlag;
    public GUIText textLeftTeamName;
    public GUIText textRightTeamName;
    public GUITexture guiLeftTeamClothes1;
    public GUITexture guiLeftTeamClothes2;
    public GUITexture guiRightTeamClothes1;
    public GUITexture guiRightTeamClothes2;
    private GameMode gameMode;
    private int leftTeamNumber;
    private int rightTeamNumber;
    /// <summary>
    /// Gate checked first in Update; DisableButtons clears it, so neither the buttons nor Escape
    /// are handled.
    /// </summary>
    private bool bt_Enable=true;
    /// <summary>
    /// Show puts HomeAway[0] on the left badge and HomeAway[1] on the right every time; the team
    /// swap decides who sits where.
    /// </summary>
    public Texture []HomeAway=new Texture[2];//0Home 1Away
    public GUITexture LeftTeamHomeAway;
    public GUITexture RightTeamHomeAway;
    /// <summary>
    /// True when the player's team serves; it decides both the left/right placement in Show and how
    /// Next maps kits to teams.
    /// </summary>
    private bool isMyTeamServe=true;
    public void Show(UI_ChooseKits_Creator _uiParent){
        // Hide and Back both call hideFeatureView, pairing with this call.
        AndroidUnityInteract.showFeatureView(AndroidUnityInteract.FeatureViewPosType.MIDDLE);
        gameObject.SetActiveRecursively(true);
        gameMode=GameData.ReadCurrentSelectWhichGameMode();
        // Each mode reads the player's team and picks the opponent; club and country also save the
        // opponent number.
        switch(gameMode){
        case GameMode.GM_Club:
            leftTeamNumber=GameData.ReadMyClubTeamNumber();
            rightTeamNumber=GameData.GetClubNextTeamNumber();
            GameData.SaveClubOppsTeamNumber(rightTeamNumber);
            break;
        case GameMode.GM_QuickPlay:
            leftTeamNumber=GameData.ReadQuickPlayMyTeamNumber();
            rightTeamNumber=GameData.ReadQuickPlayOppsTeamNumber();
            // Quick play and country serve are a fresh 50/50 draw on every Show.
            GameData.SaveQuickPlayModeServe(Random.Range(0.0f,1.0f)<0.5f);
            break;
        case GameMode.GM_Country:
            leftTeamNumber=GameData.ReadMyCountryTeamNumber();
            rightTeamNumber=GameData.GetWorldCupNextTeamNumber(leftTeamNumber);
            GameData.SaveCountryOppsTeamNumber(rightTeamNumber);
            GameData.SaveCountryModeServe(Random.Range(0.0f,1.0f)<0.5f);
            CountryTeamProperties cp=ReadTeamAndPlayerData.GetTeamCountryCurrentData();
            // Without current country data, the initial data of the saved team, clamped to 0..31
            // (35 becomes 31), is stored so later screens find it.
            if(cp==null){
                int tn=Mathf.Clamp(GameData.ReadMyCountryTeamNumber(),0,31);
                cp=ReadTeamAndPlayerData.GetTeamCountryInitialData(tn);
                ReadTeamAndPlayerData.SetTeamCountryCurrentData(cp);
            }
        break;
        }
        switch(gameMode){
        case GameMode.GM_Club:
            // Club serve comes from the home-field table at playedNumber+1: 30 played gives index
            // 31, while 31 played wraps to 0 and reads index 1.
            int playedNumber=GameData.ReadClubModePlayedSumNumber()%31;
            GameData.ReadClubWeIsHomeField();
            isMyTeamServe=GameData.Club_We_Is_Home_Field[playedNumber+1];
            break;
        case GameMode.GM_QuickPlay:
            isMyTeamServe=GameData.ReadQuickPlayModeServe();
            break;
        case GameMode.GM_Country:
            isMyTeamServe=GameData.ReadCountryModeServe();
            break;
        }
        // Saved unconditionally; for a mode outside the three cases the flag keeps its previous
        // value.
        GameData.SaveIsMyTeamServe(isMyTeamServe);
        LeftTeamHomeAway.texture=HomeAway[0];
        RightTeamHomeAway.texture=HomeAway[1];
        // When the opponent serves, the numbers swap so the serving team sits on the left under
        // the first badge; my 4 against their 9 becomes left 9, right 4.
        if(!isMyTeamServe){
            int t=leftTeamNumber;
            leftTeamNumber=rightTeamNumber;
            rightTeamNumber=t;
        }
         // Quick play shares the club assets; the country case loads files named from
         // ForResourceCountryFlagString but shows CountryFlagString as the name.
         switch(gameMode){
         case GameMode.GM_Club:
         case GameMode.GM_QuickPlay:
             guiLeftTeamFlag.texture=Resources.Load(ResourcesName.ClubFlagDir+ResourcesName.ClubFlagString[leftTeamNumber])as Texture2D;
             guiRightTeamFlag.texture=Resources.Load(ResourcesName.ClubFlagDir+ResourcesName.ClubFlagString[rightTeamNumber])as Texture2D;
             textLeftTeamName.text=(ResourcesName.ClubFlagString[leftTeamNumber]);
             textRightTeamName.text=(ResourcesName.ClubFlagString[rightTeamNumber]);

             guiLeftTeamClothes1.texture=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[leftTeamNumber]+"1")as Texture2D;
             guiLeftTeamClothes2.texture=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[leftTeamNumber]+"2")as Texture2D;
             guiRightTeamClothes1.texture=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[rightTeamNumber]+"1")as Texture2D;
             guiRightTeamClothes2.texture=Resources.Load("UI/Clothes/Club/"+ResourcesName.ClubFlagString[rightTeamNumber]+"2")as Texture2D;
             break;
         case GameMode.GM_Country:
             guiLeftTeamFlag.texture=Resources.Load(ResourcesName.CountryFlagDir+ResourcesName.ForResourceCountryFlagString[leftTeamNumber])as Texture2D;
             guiRightTeamFlag.texture=Resources.Load(ResourcesName.CountryFlagDir+ResourcesName.ForResourceCountryFlagString[rightTeamNumber])as Texture2D;
             textLeftTeamName.text=(ResourcesName.CountryFlagString[leftTeamNumber]);
             textRightTeamName.text=(ResourcesName.CountryFlagString[rightTeamNumber]);

             guiLeftTeamClothes1.texture=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[leftTeamNumber]+"1")as Texture2D;
             guiLeftTeamClothes2.texture=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[leftTeamNumber]+"2")as Texture2D;
             guiRightTeamClothes1.texture=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[rightTeamNumber]+"1")as Texture2D;
             guiRightTeamClothes2.texture=Resources.Load("UI/Clothes/Country/"+ResourcesName.ForResourceCountryFlagString[rightTeamNumber]+"2")as Texture2D;
             break;
         }
        // Both kit pickers restart on the Left side on every Show.
        uiLeftChangeClothes.Show(ShowWhichSide.Left);
        uiRightChangeClothes.Show(ShowWhichSide.Left);
        if(AndroidUnityInteract.IsTVModeGame){
            uiChooseKitsMIRIZO.CreateButtonRelative();
        }else{
            uiChooseKitsMIRIZO.SetGameobjectActive(false);
        }
    }
    void Update () {
        if(!bt_Enable){
            return;
        }
        if(AndroidUnityInteract.IsTVModeGame){
            uiChooseKitsMIRIZO.MyUpdate();
        }
        // Back and Escape hide the feature view and return to the screen the current mode came
        // from.
        if(bt_Back.isClick||Input.GetKeyDown(KeyCode.Escape)){
            AndroidUnityInteract.hideFeatureView();
            bt_Back.isClick=false;
            switch(GameData.ReadCurrentSelectWhichGameMode()){
            case GameMode.GM_Club:
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_UICareer);
                break;
            case GameMode.GM_Country:
                // World Cup progress GameOver, 1 or 32 returns to the group stage; any other stage
                // goes to the full group-stage view.
                switch(GameData.ReadWorldCupCountryCurrentProgress()){
                case WorldCupProgress.Progress_GameOver:
                case WorldCupProgress.Progress_1:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_GroupStage);
                    break;
                case WorldCupProgress.Progress_32:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_GroupStage);
                    break;
                default:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_GroupStageAll);
                    break;
                }
                break;
            case GameMode.GM_QuickPlay:
                // Set before the message so the team-select screen sees it when shown.
                UI_SelectTeams.shouldRangeNumber=true;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_SelectTeams);
                break;
            }
        }
        if(bt_Next.isClick){
            bt_Next.isClick=false;
            // Tells the squad screen it was opened from here.
            UI_MySquad.whichCallMe=WhichCallMe.UI_ChooseKits;
            int myTeamClothes=1;
            int ooTeamClothes=1;
            if(isMyTeamServe){
                if(uiLeftChangeClothes.currentShowWhichSide==0){
                    myTeamClothes=1;
                }else{
                    myTeamClothes=2;
                }
                if(uiRightChangeClothes.currentShowWhichSide==0){
                    ooTeamClothes=1;
                }else{
                    ooTeamClothes=2;
                }
            }else{
                if(uiLeftChangeClothes.currentShowWhichSide==0){
                    ooTeamClothes=1;
                }else{
                    ooTeamClothes=2;
                }
                if(uiRightChangeClothes.currentShowWhichSide==0){
                    myTeamClothes=1;
                }else{
                    myTeamClothes=2;
                }
            }
            // The pair is saved under the mode read again from GameData, not the gameMode cached
            // in Show.
            switch(GameData.ReadCurrentSelectWhichGameMode()){
            case GameMode.GM_Club:
                GameData.SaveClubMyTeamClothesNumber(myTeamClothes);
                GameData.SaveClubOppsTeamClothesNumber(ooTeamClothes);
            break;
            case GameMode.GM_Country:
                GameData.SaveCountryMyTeamClothesNumber(myTeamClothes);
                GameData.SaveCountryOppsTeamClothesNumber(ooTeamClothes);
            break;
            case GameMode.GM_QuickPlay:
                GameData.SaveQuick_PlayerMyTeamClothesNumber(myTeamClothes);
                GameData.SaveQuick_PlayerOppsTeamClothesNumber(ooTeamClothes);
                break;
            }
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseKits,
                             UI_Manage_Message.UMM_Show_MySquad);
            
        }
        // Each side has three buttons: the outer ones forward to the picker's left or right click,
        // the middle one to ExchangeClothes.
        if(bt_LeftLeft.isClick){
            bt_LeftLeft.isClick=false;
             uiLeftChangeClothes.ClickedLeftButton();
        }
        if(bt_LeftRight.isClick){
            bt_LeftRight.isClick=false;
            uiLeftChangeClothes.ClickedRightButton();
        }
        if(bt_LeftMiddle.isClick){
            bt_LeftMiddle.isClick=false;
            uiLeftChangeClothes.ExchangeClothes();
        }
        if(bt_RightLeft.isClick){
            bt_RightLeft.isClick=false;
            uiRightChangeClothes.ClickedLeftButton();
        }
        if(bt_RightRight.isClick){
            bt_RightRight.isClick=false;
            uiRightChangeClothes.ClickedRightButton();
        }
        if(bt_RightMiddle.isClick){
            bt_RightMiddle.isClick=false;
            uiRightChangeClothes.ExchangeClothes();
        }
    }
    /// <summary>
    /// Mirrors Show by hiding the feature view it opened before deactivating the screen.
    /// </summary>
    public void Hide(){

        AndroidUnityInteract.hideFeatureView();
        gameObject.SetActiveRecursively(false);
    }
    /// <summary>
    /// Restores all eight buttons and the Update gate; DisableButtons undoes exactly these.
    /// </summary>
    public void EnableButtons(){
        bt_Enable=true;
        bt_Back.buttonState=ButtonState.Normal;
        bt_Next.buttonState=ButtonState.Normal;
        bt_LeftLeft.buttonState=ButtonState.Normal;
        bt_LeftRight.buttonState=ButtonState.Normal;
        bt_RightLeft.buttonState=ButtonState.Normal;
        bt_RightRight.buttonState=ButtonState.Normal;
        bt_LeftMiddle.buttonState=ButtonState.Normal;
        bt_RightMiddle.buttonState=ButtonState.Normal;
    }
    public void DisableButtons(){
        bt_Enable=false;
        bt_Back.buttonState=ButtonState.Disable;
        bt_Next.buttonState=ButtonState.Disable;
        bt_LeftLeft.buttonState=ButtonState.Disable;
        bt_LeftRight.buttonState=ButtonState.Disable;
        bt_RightLeft.buttonState=ButtonState.Disable;
        bt_RightRight.buttonState=ButtonState.Disable;
        bt_LeftMiddle.buttonState=ButtonState.Disable;
        bt_RightMiddle.buttonState=ButtonState.Disable;
    }

    public bool IsShowing(){
        return gameObject.active;
    }
}
