using UnityEngine;

/// <summary>
/// Main menu. Each choice first saves what the next screens read (the game mode, the chooser's UI
/// level, who called Options or the Store), then asks UI_Manage for the screen. Once it is enabled
/// after a Show, it brings up the daily login award, or else the limited-time offer, over itself.
/// </summary>
public class UI_MainMenu : MonoInstance<UI_MainMenu>, UIBase
{
	public MyButton bt_Career;
	public MyButton bt_WorldCup;
	public MyButton bt_QuickPlay;
	public MyButton bt_Options;
	public MyButton bt_Store;
	public MyButton bt_Help;
	public MyButton bt_Exit;
	public MyButton bt_LimitedTimeBuy;
	
	public UI_MainMenu_InputJoystickController uiMainMenuMIRIZO;
	
	private bool bt_Enable = true;
	private bool shouldCheckPopup = false;
	// The frame the buttons were last enabled in. The exit dialog closes on Escape and enables
	// this menu in that frame, which must not open the dialog again.
	private int enabledFrame = -1;
	
	public void Show(UI_MainMenu_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		// The low-level chooser is for screens smaller than the 800x480 the layouts are made for.
		if (Screen.width >= GlobalDefine.STANDARD_SCREEN_WIDETH && Screen.height >= GlobalDefine.STANDARD_SCREEN_HEIGHT)
		{
			UI_Manage.uiUsingUILevel = UsingUILevel.High;
		}
		else
		{
			UI_Manage.uiUsingUILevel = UsingUILevel.Low;
		}
		
		bool isOfferRunning = UI_LimitedTimeBuy.IsOfferRunning();
		bt_LimitedTimeBuy.gameObject.SetActiveRecursively(isOfferRunning);
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiMainMenuMIRIZO.CreateButtonRelative(this);
			uiMainMenuMIRIZO.SetLimtiedTimeBuyEnable(isOfferRunning);
		}
		else
		{
			uiMainMenuMIRIZO.SetGameobjectActive(false);
		}
		shouldCheckPopup = true;
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (shouldCheckPopup)
		{
			shouldCheckPopup = false;
			if (UI_LoginAward.IsAwardDue())
			{
				ShowPopup(UI_Manage_Message.UMM_Show_LoginAward);
				return;
			}
			if (UI_LimitedTimeBuy.ShouldPopUp())
			{
				ShowPopup(UI_Manage_Message.UMM_Show_LimitedTimeBuy);
				return;
			}
		}
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiMainMenuMIRIZO.MyUpdate();
		}
		
		if (bt_Exit.isClick || (Input.GetKeyDown(KeyCode.Escape) && enabledFrame != Time.frameCount))
		{
			bt_Exit.isClick = false;
			// The dialog's hide enables this menu again.
			DisableButtons();
			UI_Manage.GetInstance().ui_ExitTheGame.show();
		}
		else if (bt_Career.isClick)
		{
			bt_Career.isClick = false;
			GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
			if (GameData.ReadIsFirstTimeChooseLeague())
			{
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIChooseClub);
			}
			else
			{
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UICareer);
			}
		}
		else if (bt_WorldCup.isClick)
		{
			bt_WorldCup.isClick = false;
			GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Country);
			// A finished cup (knocked out or won) starts again from the chooser, which then offers
			// to keep the last cup's training.
			WorldCupProgress progress = GameData.ReadWorldCupCountryCurrentProgress();
			if (GameData.ReadIsFirstTimeChooseWorldCup() || progress == WorldCupProgress.Progress_GameOver || progress == WorldCupProgress.Progress_1)
			{
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIChooseCountry);
			}
			else if (progress == WorldCupProgress.Progress_32)
			{
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStage);
			}
			else
			{
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStageAll);
			}
		}
		else if (bt_QuickPlay.isClick)
		{
			bt_QuickPlay.isClick = false;
			GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_QuickPlay);
			UI_SelectTeams.shouldRangeNumber = true;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_SelectTeams);
		}
		else if (bt_Options.isClick)
		{
			bt_Options.isClick = false;
			UI_Options.whichCallMe = WhichCallMe.UI_MainMenu;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Options);
		}
		else if (bt_Store.isClick)
		{
			bt_Store.isClick = false;
			UI_Store.whichCall = WhichUIShowStore.UI_MainMenu;
			UI_Store.currentWindow = StoreShowWhich.Gold;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Store);
		}
		else if (bt_Help.isClick)
		{
			bt_Help.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Help);
		}
		else if (bt_LimitedTimeBuy.isClick)
		{
			bt_LimitedTimeBuy.isClick = false;
			ShowPopup(UI_Manage_Message.UMM_Show_LimitedTimeBuy);
		}
	}
	
	/// <summary>
	/// A pop-up sits over the menu, which stays disabled until the pop-up enables it again.
	/// </summary>
	private void ShowPopup(UI_Manage_Message showPopup)
	{
		DisableButtons();
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, showPopup);
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		enabledFrame = Time.frameCount;
		bt_Career.buttonState = ButtonState.Normal;
		bt_WorldCup.buttonState = ButtonState.Normal;
		bt_QuickPlay.buttonState = ButtonState.Normal;
		bt_Options.buttonState = ButtonState.Normal;
		bt_Store.buttonState = ButtonState.Normal;
		bt_Help.buttonState = ButtonState.Normal;
		bt_Exit.buttonState = ButtonState.Normal;
		bt_LimitedTimeBuy.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Career.buttonState = ButtonState.Disable;
		bt_WorldCup.buttonState = ButtonState.Disable;
		bt_QuickPlay.buttonState = ButtonState.Disable;
		bt_Options.buttonState = ButtonState.Disable;
		bt_Store.buttonState = ButtonState.Disable;
		bt_Help.buttonState = ButtonState.Disable;
		bt_Exit.buttonState = ButtonState.Disable;
		bt_LimitedTimeBuy.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
