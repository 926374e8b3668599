/*
 * Shows a modal prompt whose texts, button layout and click results all depend on the static
 * gameWindowType, which callers set before Show. Show fills the labels from the StringName prompt
 * tables and keeps either the single middle button or the Yes/No pair. Update then polls the three
 * MyButton flags each frame. For each window type it saves GameData changes, reports results
 * through AndroidUnityInteract, and sends UI_Manage messages that hide this window and show or
 * re-enable another screen. Ending a match early records the result, picks the game-over window
 * and fills the UI_GameOver_ShowCoins statics before the coins screen is requested.
 */
using UnityEngine;
using LitJson;

public class UI_GameWindow : MonoBehaviour {
    public MyButton bt_Yes;
    public MyButton bt_No;
    public MyButton bt_Middle;
	
	public GUIText textTitle;
	public GUIText textInfoLine1;
	public GUIText textInfoLine2;
	public GUIText textInfoMiddle;
	
	public GUIText textButtonYes;
	public GUIText textButtonNo;
	public GUIText textButtonMiddle;
	
	public GameObject objectButtonMiddle;
	public GameObject objectButtonLeftAndRight;
	
	/// <summary>
	/// Used only when AndroidUnityInteract.IsTVModeGame is true: Show calls CreateButtonRelative
	/// and Update calls MyUpdate; otherwise Show deactivates it.
	/// </summary>
	public UI_GameWindow_InputJoystickController uiGameWindowMIRIZO;
	
	/// <summary>
	/// Gate checked first in Update; while false no click is handled and the TV-mode helper is not
	/// updated. DisableButtons and EnableButtons only flip this flag and leave the buttons' own
	/// state alone.
	/// </summary>
	private bool bt_Enable = true;
	
	/// <summary>
	/// Static, so it keeps its value between Show calls and is shared with whatever code sets it;
	/// Show and Update both read it, so changing it while the window is open changes what the
	/// buttons do.
	/// </summary>
	public static GameWindowType gameWindowType = GameWindowType.None;

    public void Show()
    {
		// Reactivates every child, including the button group the previous Show turned off, before
		// one of the two groups is turned off again below.
		gameObject.SetActiveRecursively(true);
		
		// windowIndex indexes every StringName.Prompt* table, so each table needs an entry for every
		// GameWindowType value, None included.
		int windowIndex = (int)gameWindowType;
		textTitle.text = StringName.PromptTitle[windowIndex];
		textInfoLine1.text = StringName.PromptInfoLine1[windowIndex];
		textInfoLine2.text = StringName.PromptInfoLine2[windowIndex];
		textInfoMiddle.text = StringName.PromptInfoMiddle[windowIndex];
		
		// This one flag picks the layout: true keeps only the middle button, false keeps the
		// Yes/No pair; the same flag goes to the TV-mode helper so its buttons match.
		if (StringName.PromptButtonShowMiddle[windowIndex])
		{
			objectButtonLeftAndRight.SetActiveRecursively(false);
			textButtonMiddle.text = StringName.PromptButtonMiddle[windowIndex];
		}
		else
		{
			objectButtonMiddle.SetActiveRecursively(false);
			textButtonYes.text = StringName.PromptButtonYes[windowIndex];
			textButtonNo.text = StringName.PromptButtonNo[windowIndex];
		}
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameWindowMIRIZO.CreateButtonRelative(StringName.PromptButtonShowMiddle[windowIndex]);
		}
		else
		{
			uiGameWindowMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameWindowMIRIZO.MyUpdate();
		}
		
		if (bt_Middle.isClick) // when GameOver show ranking or golden cup
		{
			// isClick is cleared first so one press is handled once; only FouledGameOver reacts
			// here, and any other window type just consumes the click.
			bt_Middle.isClick = false;
			switch (gameWindowType)
			{
			case GameWindowType.FouledGameOver:
				
				int blue_f_scores = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.BlueTeamScores;
				int red_f_scores = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedTeamSocers;
				
				// Result code from the blue side's view: 2 win, 1 draw, 0 loss. Blue 3, red 1
				// gives a difference of 2 and code 2; 1-1 gives code 1.
				int match_f_result = 0;
				if ((blue_f_scores - red_f_scores) > 0) match_f_result = 2;
				else if ((blue_f_scores - red_f_scores) == 0) match_f_result = 1;
				else match_f_result = 0;
				
				AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.match_foul, match_f_result);
				
				int play_game_times = GameData.ReadSumPlayGameTimes();
                GameData.SaveSumPlayGameTimes(++play_game_times);
				
				// Defaults to the plain coins window; only the club and country branches can
				// replace it.
				UI_GameOver_Show currentShow = UI_GameOver_Show.GameCoins;
				switch (GameData.ReadCurrentSelectWhichGameMode())
				{
				case GameMode.GM_Club:
					GameData.SaveClubModePlayedSumNumber(GameData.ReadClubModePlayedSumNumber() + 1);
					UI_GameOver.CalClubScores(false);
					// Read again after the increment, so the ranking window first appears when
					// this match moves the count from 30 to 31.
					if (GameData.ReadClubModePlayedSumNumber() >= 31)
					{
						currentShow = UI_GameOver_Show.ClubRanking;
					}
					break;
				case GameMode.GM_QuickPlay:
					break;
				case GameMode.GM_Country:
					// Captured before CalWorldCupScores may move the progress on, so an exit can
					// still report the stage the team was in.
					WorldCupProgress oldProgress = GameData.ReadWorldCupCountryCurrentProgress();
					UI_GameOver.CalWorldCupScores(false);
					// Progress_GameOver after scoring shows the world cup ranking, Progress_1
					// shows the golden cup, and any other stage keeps the coins window.
					switch (GameData.ReadWorldCupCountryCurrentProgress())
					{
					case WorldCupProgress.Progress_GameOver:
						UI_GameOver_ShowCoins.LastCupProgress = oldProgress;
						currentShow = UI_GameOver_Show.GameWorldCupRanking;
						break;
					case WorldCupProgress.Progress_1:
						currentShow = UI_GameOver_Show.GameWorldCupGolden;
						break;
					}
					break;
				}
				
				// The give-up flag, the chosen window and the earned values that CalGameCoins
				// writes through ref are all set before the pause screen and this window are
				// hidden and the coins screen is requested.
				SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.isGiveUpGame = true;
				UI_GameOver_ShowCoins.currentShowWindow = currentShow;
                UI_GameOver.CalGameCoins(false, ref UI_GameOver_ShowCoins.earnedCoins,
                                    ref UI_GameOver_ShowCoins.earnedPoints,
                                    ref UI_GameOver_ShowCoins.LastEarnedCoins,
                                    ref UI_GameOver_ShowCoins.LastEarnedPoints
                );
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameCoins);
				break;
			}
		}
		
		if (bt_Yes.isClick)
		{
			bt_Yes.isClick = false;
			switch (gameWindowType)
			{
			case GameWindowType.Delete_Club: //bt_Yes
				// Runs before the league choice is reset; the helper itself does nothing while
				// ReadIsFirstTimeChooseLeague returns true.
				ClearHasTrainningPlayerClubCapacity();
				AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.reset_league, 0);
				GameData.ResetFirstTimeChooseLeagueTeam();
				GameData.SaveClubBuyedPlayerGrades(0);
				GameData.SaveClubModeBuyPlayerNumber(0);
				
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Options);
				break;
			case GameWindowType.Delete_Country:
				// Zeroes the saved world cup added capacity, then the per-player added data; the
				// helper skips the latter unless ReadWorldCupHasSplitGroup is true.
				GameData.SaveShouldShowHintsAtChooseChountry(false);
				GameData.SaveWorldCupAddCapacity(0);
				ClearHasTrainningPlayerWorldCupCapacity();
				AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.reset_cup, 0);
				GameData.ResetFirstTimeChooserWorldCupTeam();
				
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Options);
				break;
				
			case GameWindowType.Release_Player: //bt_Yes
				// The window is hidden before DeleteCurrentPlayer, and the team screen's buttons
				// are re-enabled last.
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().uiTeamManagementCreator.DeleteCurrentPlayer();
				UI_Manage.GetInstance().uiTeamManagementCreator.EnableButtons();
				break;
				
			// Same steps as the FouledGameOver middle button except for the analytics type and the
			// club branch, which here chooses between the golden and ranking windows.
			case GameWindowType.Quit_Match: //bt_Yes
				
				int blue_s_scores = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.BlueTeamScores;
				int red_s_scores = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedTeamSocers;
				
				int match_result = 0;
				if ((blue_s_scores - red_s_scores) > 0) match_result = 2;
				else if ((blue_s_scores - red_s_scores) == 0) match_result = 1;
				else match_result = 0;
				
				AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.match_quit, match_result);
				
				int _play_game_times = GameData.ReadSumPlayGameTimes();
                GameData.SaveSumPlayGameTimes(++_play_game_times);
				
				UI_GameOver_Show currentShow_s = UI_GameOver_Show.GameCoins;
				switch (GameData.ReadCurrentSelectWhichGameMode())
				{
				case GameMode.GM_Club:
					GameData.SaveClubModePlayedSumNumber(GameData.ReadClubModePlayedSumNumber() + 1);
					UI_GameOver.CalClubScores(false);
					if (GameData.ReadClubModePlayedSumNumber() >= 31)
					{
						// Called before club_mode_team_current_ranking is indexed by the blue
						// team's ID; a stored ranking of 0, so 0 + 1 == 1, selects the golden
						// window, anything else the ranking window.
						GameData.ReadClubModeTeamCurrentRanking();
						int teamId_club_s = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.BlueTeamID;
						if (GameData.club_mode_team_current_ranking[teamId_club_s] + 1 == 1)
						{
							currentShow_s = UI_GameOver_Show.ClubGolden; 
						}
						else
						{
							currentShow_s = UI_GameOver_Show.ClubRanking;
						}
					}
					break;
				case GameMode.GM_QuickPlay:
					break;
				case GameMode.GM_Country:
					WorldCupProgress oldProgress_s = GameData.ReadWorldCupCountryCurrentProgress();
					UI_GameOver.CalWorldCupScores(false);
					switch (GameData.ReadWorldCupCountryCurrentProgress())
					{
					case WorldCupProgress.Progress_GameOver:
						UI_GameOver_ShowCoins.LastCupProgress = oldProgress_s;
						currentShow_s = UI_GameOver_Show.GameWorldCupRanking;
						break;
					case WorldCupProgress.Progress_1:
						currentShow_s = UI_GameOver_Show.GameWorldCupGolden;
						break;
					}
					break;
				}
				
				SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.isGiveUpGame = true;
				UI_GameOver_ShowCoins.currentShowWindow = currentShow_s;
                UI_GameOver.CalGameCoins(false, ref UI_GameOver_ShowCoins.earnedCoins,
                                    ref UI_GameOver_ShowCoins.earnedPoints,
                                    ref UI_GameOver_ShowCoins.LastEarnedCoins,
                                    ref UI_GameOver_ShowCoins.LastEarnedPoints
                );
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameCoins);
				break;
				
			case GameWindowType.LimitedBuySuccess:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
				break;
			
			case GameWindowType.Rate:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().uiGameOverShowCoins.EnableButtons();
				break;
				
			// Marks the first world cup choice as done, splits the groups again and records that
			// they are split, then swaps the country chooser for the group stage screen.
			case GameWindowType.RetainWorldCupDatas:
				GameData.SaveIsFirstTimeChooseWorldCup(false);
				GameData.ReSplitGroupWorldCup();
				GameData.SaveWorldCupHasSplitGroup(true);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountry, UI_Manage_Message.UMM_Show_GroupStage);
				break;
			}
		}
		
		// Most No cases close the window and then either re-enable another screen's buttons or
		// show another screen.
		if (bt_No.isClick)
		{
			bt_No.isClick = false;
			switch (gameWindowType)
			{
			case GameWindowType.Delete_Club: //bt_No
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Options);
				break;
			case GameWindowType.Delete_Country:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Options);
				break;
			
			case GameWindowType.Release_Player:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().uiTeamManagementCreator.EnableButtons();
				break;
				
			case GameWindowType.Quit_Match:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().uiGamePauseCreator.EnableButtons();
				break;
				
			case GameWindowType.Rate:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				// For Rate, the No button is the one that calls AndroidUnityInteract.rating.
				AndroidUnityInteract.rating();           
				UI_Manage.GetInstance().uiGameOverShowCoins.EnableButtons();
				break;
				
			case GameWindowType.LimitedBuySuccess:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UITeamManagement);
				break;
				
			case GameWindowType.RetainWorldCupDatas:
				// Added capacity goes to 0 and per-player added data is cleared, then whichever
				// chooser variant uiUsingUILevel selects gets its buttons re-enabled.
				GameData.SaveWorldCupAddCapacity(0);
				ClearHasTrainningPlayerWorldCupCapacity();
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameWindow, UI_Manage_Message.UMM_NULL);
				switch(UI_Manage.uiUsingUILevel)
				{
				case UsingUILevel.High:
					UI_Manage.GetInstance().uiChooseClubOrCountry_HighLevelCreator.EnableButtons();
					break;
				case UsingUILevel.Low:
					UI_Manage.GetInstance().uiChooseClubOrCountryCreator.EnableButtons();
					break;
				}
				break;
			}
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
	}
	public void EnableButtons()
	{
		bt_Enable = true;
	}
	
	/// <summary>
	/// Walks the current club squad's starting, substitute and other ID lists and passes each ID to
	/// SetClubPlayerAddData in a PlayerAddProperties whose other fields stay as new() made them;
	/// one object is reused and only its ID changes. Does nothing while ReadIsFirstTimeChooseLeague
	/// returns true.
	/// </summary>
	public static void ClearHasTrainningPlayerClubCapacity()
	{
		if (GameData.ReadIsFirstTimeChooseLeague()) return;
		
		CountryTeamProperties ctp = ReadTeamAndPlayerData.GetTeamClubCurrentData();
		PlayerAddProperties pap = new PlayerAddProperties();
		for (int i = 0; i < ctp.teammatesStarting.Length; i++)
		{
			pap.ID = ctp.teammatesStarting[i];
			ReadTeamAndPlayerData.SetClubPlayerAddData(pap);
		}
		for (int i = 0; i < ctp.teammatesSubstitutes.Length; i++)
		{
			pap.ID = ctp.teammatesSubstitutes[i];
			ReadTeamAndPlayerData.SetClubPlayerAddData(pap);
		}
		for (int i = 0; i < ctp.otherTeammates.Length; i++)
		{
			pap.ID = ctp.otherTeammates[i];
			ReadTeamAndPlayerData.SetClubPlayerAddData(pap);
		}
	}
	
	/// <summary>
	/// Same per-player reset for the world cup squad, skipped unless ReadWorldCupHasSplitGroup is
	/// true.
	/// </summary>
	public static void ClearHasTrainningPlayerWorldCupCapacity()
	{
		if (!GameData.ReadWorldCupHasSplitGroup()) return;
			
		CountryTeamProperties ctp = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
		// With no current country data, builds it from the initial data of the saved team number
		// clamped to 0..31 (40 becomes 31, -1 becomes 0) and stores it as current before the loops
		// read it.
		if (ctp == null)
		{
			int CountryTeamNumber = Mathf.Clamp(GameData.ReadMyCountryTeamNumber(), 0, 31);
			ctp = ReadTeamAndPlayerData.GetTeamCountryInitialData(CountryTeamNumber);
			ReadTeamAndPlayerData.SetTeamCountryCurrentData(ctp);
		}
		
		PlayerAddProperties pap = new PlayerAddProperties();
		for (int i = 0; i < ctp.teammatesStarting.Length; i++)
		{
			pap.ID = ctp.teammatesStarting[i];
			ReadTeamAndPlayerData.SetWorldCupPlayerAddData(pap);
		}
		for (int i = 0; i < ctp.teammatesSubstitutes.Length; i++)
		{
			pap.ID = ctp.teammatesSubstitutes[i];
			ReadTeamAndPlayerData.SetWorldCupPlayerAddData(pap);
		}
		for (int i = 0; i < ctp.otherTeammates.Length; i++)
		{
			pap.ID = ctp.otherTeammates[i];
			ReadTeamAndPlayerData.SetWorldCupPlayerAddData(pap);
		}
	}
}
