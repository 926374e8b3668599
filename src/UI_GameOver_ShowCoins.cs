using UnityEngine;

/// <summary>
/// Earnings screen at the end of a match, in three steps a second apart (on real time, as the
/// clock may still be stopped by the pause menu): what the result earns with the rate it is paid
/// at, what is paid, then the stage result when the match ended a season or a cup. The first time
/// enough matches have been played it asks for a rating. Continue returns to the menu scene, at
/// the screen of the mode played. The statics are filled before it is shown.
/// </summary>
public class UI_GameOver_ShowCoins : MonoInstance<UI_GameOver_ShowCoins>, UIBase
{
	public static WorldCupProgress LastCupProgress;
	public static UI_GameOver_Show currentShowWindow;
	public static int earnedCoins;
	public static int earnedPoints;
	public static int LastEarnedCoins;
	public static int LastEarnedPoints;
	
	// Matches played before the rating prompt; a club that has gone this many matches without a
	// win is told to train its players on the way back.
	private const int RateAfterPlayedGames = 3;
	private const int HintTrainingAfterMatchesWithoutWin = 3;
	
	public GUIText text_Coins;
	public GUIText text_Points;
	public GUIText text_Rate;
	public GameObject objectRanking;
	public GUIText text_Ranking;
	public GameObject objectGolden;
	public MyButton bt_Continue;
	
	public UI_GameOverShowCoins_MIRIZO uiGameOverShowCoinsMIRIZO;
	
	private bool bt_Enable = true;
	private GameOverShowCoinsStage currentStage;
	private FlexibleRealTimeController stageRegulator = new FlexibleRealTimeController();
	
	public void Show(UI_GameOver_ShowCoins_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		objectRanking.SetActiveRecursively(false);
		objectGolden.SetActiveRecursively(false);
		
		text_Coins.text = earnedCoins.ToString();
		text_Points.text = earnedPoints.ToString();
		text_Rate.text = "x" + (earnedCoins > 0 ? LastEarnedCoins / earnedCoins : 1).ToString();
		currentStage = GameOverShowCoinsStage.ShowingRate;
		stageRegulator.ResetPeriodTime(1.0f);
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameOverShowCoinsMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiGameOverShowCoinsMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameOverShowCoinsMIRIZO.MyUpdate();
		}
		
		if (stageRegulator.IsTimeEnd())
		{
			switch (currentStage)
			{
			case GameOverShowCoinsStage.ShowingRate:
				text_Coins.text = LastEarnedCoins.ToString();
				text_Points.text = LastEarnedPoints.ToString();
				currentStage = GameOverShowCoinsStage.ShowingCoins;
				stageRegulator.ReEnableRegulator();
				break;
			case GameOverShowCoinsStage.ShowingCoins:
				ShowStage();
				currentStage = GameOverShowCoinsStage.ShowingStage;
				stageRegulator.DisableRegulator();
				if (!GameData.readHasShowRate() && GameData.ReadSumPlayGameTimes() >= RateAfterPlayedGames)
				{
					// The prompt's answers enable this screen again.
					GameData.saveHasShowRate(true);
					DisableButtons();
					UI_GameWindow.gameWindowType = GameWindowType.Rate;
					UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
					return;
				}
				break;
			}
		}
		
		if (bt_Continue.isClick)
		{
			bt_Continue.isClick = false;
			GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_UI;
			switch (GameData.ReadCurrentSelectWhichGameMode())
			{
			case GameMode.GM_Club:
				if (GameData.ReadClubCurrentLoseOrDrawNumber() >= HintTrainingAfterMatchesWithoutWin)
				{
					GameData.SaveClubCurrentLoseOrDrawNumber(0);
					UISceneControl.uiFirstShow = UISceneFirstShow.UI_ClubHintTraningPlayer;
				}
				else
				{
					UISceneControl.uiFirstShow = UISceneFirstShow.UI_Club;
				}
				break;
			case GameMode.GM_Country:
				UISceneControl.uiFirstShow = UISceneFirstShow.UI_Country;
				break;
			case GameMode.GM_QuickPlay:
				UISceneControl.uiFirstShow = UISceneFirstShow.UI_QuickPlay;
				break;
			}
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameCoins, UI_Manage_Message.UMM_Loading_GameLoadingScene);
		}
	}
	
	/// <summary>
	/// The season's final position, the cup round I went out in, or the trophy.
	/// </summary>
	private void ShowStage()
	{
		switch (currentShowWindow)
		{
		case UI_GameOver_Show.ClubRanking:
			GameData.ReadClubModeTeamCurrentRanking();
			text_Ranking.text = (GameData.club_mode_team_current_ranking[GameData.ReadMyClubTeamNumber()] + 1).ToString();
			objectRanking.SetActiveRecursively(true);
			break;
		case UI_GameOver_Show.GameWorldCupRanking:
			switch (LastCupProgress)
			{
			case WorldCupProgress.Progress_32:
				text_Ranking.text = "Group stage";
				break;
			case WorldCupProgress.Progress_16:
				text_Ranking.text = "Round of 16";
				break;
			case WorldCupProgress.Progress_8:
				text_Ranking.text = "Quarter-finals";
				break;
			case WorldCupProgress.Progress_4:
				text_Ranking.text = "Semi-finals";
				break;
			case WorldCupProgress.Progress_2:
				text_Ranking.text = "Final";
				break;
			}
			objectRanking.SetActiveRecursively(true);
			break;
		case UI_GameOver_Show.ClubGolden:
		case UI_GameOver_Show.GameWorldCupGolden:
			objectGolden.SetActiveRecursively(true);
			break;
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Continue.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Continue.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
