/*
 * Runs the carousel where a club or a national team is picked, in one of two modes stored in
 * chooseWitch. Show sets up a recycling list of 32 items, switches on the matching title and, in
 * country mode, shows a one-time hint window with the buttons locked. Update polls the buttons
 * each frame; Next saves the pick and either starts a new club career or sets up the World Cup
 * groups, then asks UI_Manage to change screens. bt_ClubOrCountry opens the full grid screen for
 * the same mode.
 */
using UnityEngine;

public class UI_ChooseClubOrCountry : MonoInstance<UI_ChooseClubOrCountry>, UIBase
{
	public UI_ChooseClubOrCountryList uiChooseClubOrCountryList;
	public UI_ChooseClubOrCountry_MIRIZO uiChooseClubOrCountry_MIRIZO;
	
	public GameObject objectTitleClub;
	public GameObject objectTitleCountry;
	
	public MyButton bt_Next;
	public MyButton bt_Left;
	public MyButton bt_Right;
	public MyButton bt_ClubOrCountry;
	public MyButton bt_Back;
	
	/// <summary>
	/// Holds the mode passed to Show; Update's Next, Back and bt_ClubOrCountry handling all branch
	/// on it.
	/// </summary>
	ChooseClubOrConutry chooseWitch;
	
	private bool bt_Enable = true;

    public UI_ChooseClubOrCountry()
    {
    }
	
	public void Show(UI_ChooseClubOrCountry_Creator _uiParent, ChooseClubOrConutry _chooseWhich, Camera renderCam)
	{
		chooseWitch = _chooseWhich;

		gameObject.SetActiveRecursively(true);
		
		LeftToRightIteamPara listPara = new LeftToRightIteamPara();
		
		listPara.camNormalizedViewPortRect = new Rect(0.358f,0.1f,0.27f,0.8f);
		// Sets up a recycling list of 32 items placed one spacing apart; Update later reads the
		// picked index from uiChooseClubOrCountryList.listItemPara.currentShowNumber.
		listPara.isRecycle = true;
		listPara.IteamSpacing = 1;
		listPara.ItemNumber = 32;
		listPara.renderCamera = renderCam;
		listPara.chooseWhitch = chooseWitch;
		
		switch(chooseWitch)
		{
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
			objectTitleClub.active = true;
			objectTitleCountry.active = false;
			break;
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
			objectTitleClub.active = false;
			objectTitleCountry.active = true;
			break;
		}
		
		uiChooseClubOrCountryList.Show(listPara);
		
		switch(chooseWitch)
		{
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
			break;
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
			// The hint is shown only once, because the flag is saved as false right after. The
			// buttons stay disabled, so Update ignores input until something calls EnableButtons.
			if(GameData.ReadShouldShowHintsAtChooseChountry())
			{
				DisableButtons();
				ShowGameWindow();
				GameData.SaveShouldShowHintsAtChooseChountry(false);
			}
			break;
		}
		
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiChooseClubOrCountry_MIRIZO.CreateButtonRelative();
		}
		else
		{
			uiChooseClubOrCountry_MIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		if(!bt_Enable) return;
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiChooseClubOrCountry_MIRIZO.MyUpdate();
		}
		
		if(bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub, UI_Manage_Message.UMM_Show_UIMainMenu);
		}
		// These checks are separate ifs rather than an else-if chain, so several presses landing
		// in one frame are each handled.
		if(bt_Next.isClick)
		{
			bt_Next.isClick = false;

            switch (chooseWitch)
            {
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
                    // Starts a new club career: the played and refresh counters go to zero, the
                    // chosen club is saved, and all club scores and groups are reset before the
                    // squad is built.
                    GameData.SaveClubModePlayedSumNumber(0);
                    GameData.SaveClubModeRefreshCurrentPlayedNumber(0);
                    GameData.SaveIsFirstTimeChooseLeague(false);
                    GameData.SaveMyClubTeamNumber(uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                    GameData.ClearClubAllScoreAndResplitGroup();

                    CountryTeamProperties currentClubInitialData = ReadTeamAndPlayerData.GetTeamClubInitialData(uiChooseClubOrCountryList.listItemPara.currentShowNumber);

                    // Bought players are appended after the club's initial teammates. For example,
                    // 20 teammates and 3 bought players give a 23-slot array with the bought
                    // players in slots 20 to 22. otherTeammatesNumber and otherTeammates are then
                    // replaced with the combined list.
                    int thisTeamBuyPlayers = GameData.ReadClubModeBuyPlayerNumber();
                    if (thisTeamBuyPlayers > 0)
                    {
                        // Fills GameData.Club_Mode_Buy_Players, which the copy loop below reads.
                        GameData.ReadClubModeBuyPlayers();

                        int[] allPlayers = new int[currentClubInitialData.otherTeammatesNumber + thisTeamBuyPlayers];

                        for (int u = 0; u < currentClubInitialData.otherTeammatesNumber; u++)
                        {
                            allPlayers[u] = currentClubInitialData.otherTeammates[u];
                        }

                        for (int k = 0; k < thisTeamBuyPlayers; k++)
                        {
                            allPlayers[k + currentClubInitialData.otherTeammatesNumber] = GameData.Club_Mode_Buy_Players[k];
                        }
                        currentClubInitialData.otherTeammatesNumber += thisTeamBuyPlayers;

                        currentClubInitialData.otherTeammates = new int[currentClubInitialData.otherTeammatesNumber];

                        for (int y = 0; y < currentClubInitialData.otherTeammatesNumber; y++)
                        {
                            currentClubInitialData.otherTeammates[y] = allPlayers[y];
                        }
                    }
                    // The combined squad becomes the current club data before the career screen is
                    // requested.
                    ReadTeamAndPlayerData.SetTeamClubCurrentData(currentClubInitialData);
                    AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.chooseClub, uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub, UI_Manage_Message.UMM_Show_UICareer);
                    break;
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
                    // Country mode takes the national team's initial data unchanged, then
                    // re-splits the World Cup groups and records that the split is done before
                    // going to the group stage.
                    GameData.SaveIsFirstTimeChooseWorldCup(false);
                    GameData.SaveMyCountryTeamNumber(uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                    ReadTeamAndPlayerData.SetTeamCountryCurrentData(ReadTeamAndPlayerData.GetTeamCountryInitialData(uiChooseClubOrCountryList.listItemPara.currentShowNumber));
                    GameData.ReSplitGroupWorldCup();
                    GameData.SaveWorldCupHasSplitGroup(true);
                    AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.chooseCountry, uiChooseClubOrCountryList.listItemPara.currentShowNumber);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountry, UI_Manage_Message.UMM_Show_GroupStage);
                    break;
            }
		}
		if(bt_Left.isClick)
		{
			bt_Left.isClick = false;
			uiChooseClubOrCountryList.MoveRight();
		}
		if(bt_Right.isClick)
		{
			bt_Right.isClick = false;
			uiChooseClubOrCountryList.MoveLeft();
		}
		if(bt_ClubOrCountry.isClick)
		{
			bt_ClubOrCountry.isClick = false;
            switch (chooseWitch)
            {
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClub, UI_Manage_Message.UMM_Show_UIChooseClubAll);
                    break;
                case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountry, UI_Manage_Message.UMM_Show_UIChooseCountryAll);
                    break;
            }
		}
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// 启用按钮
    /// </summary>
    public void EnableButtons()
    {
        // Unlocks Update and the four picker buttons, then the list's own buttons; bt_Back's state
        // is not set here.
        bt_Enable = true;
        bt_Next.buttonState = ButtonState.Normal;
        bt_Left.buttonState = ButtonState.Normal;
        bt_Right.buttonState = ButtonState.Normal;
        bt_ClubOrCountry.buttonState = ButtonState.Normal;
        
		uiChooseClubOrCountryList.EnableButtons();
    }
    /// <summary>
    /// 禁用按钮
    /// </summary>
    public void DisableButtons()
    {
        // Setting bt_Enable to false makes Update return at once, so Back and Escape are ignored
        // too; the list's own buttons are disabled as well.
        bt_Enable = false;
        bt_Next.buttonState = ButtonState.Disable;
        bt_Left.buttonState = ButtonState.Disable;
        bt_Right.buttonState = ButtonState.Disable;
        bt_ClubOrCountry.buttonState = ButtonState.Disable;
        
		uiChooseClubOrCountryList.DisableButtons();
    }
    /// <summary>
    /// 是否正在显示
    /// </summary>
    /// <returns>正在显示 true 否则  false</returns>
    public bool IsShowing()
    {
		return gameObject.active;
    }
	
	private void ShowGameWindow()
	{
		//Retain the last project's WorldCup datas
		UI_GameWindow.gameWindowType = GameWindowType.RetainWorldCupDatas;
		// The static window type is set first, then the window is shown through UI_Manage with
		// UMM_NULL, so this screen is not hidden.
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
	}
}
