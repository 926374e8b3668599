/*
 * Runs the training screen, where bought capacity cards raise a player's attributes. Show reads
 * the game mode, fills the player and card lists, shows the first player's info and may start a
 * one-time tutorial. Update then steps the tutorial each frame and, while buttons are enabled,
 * handles back and store. ClickedAddCapcaity applies one card to the player chosen through
 * ShowCurrentPlayerInfo, saves the result for the current mode, spends the card and refreshes the
 * info panel, the card list and the player list.
 */
using UnityEngine;

public class UI_Training : MonoInstance<UI_Training>,UIBase {
	
	/// <summary>
	/// Static so the caller can set it before opening the screen; the back button returns to the
	/// screen it names.
	/// </summary>
	public static WhichCallTrainning whitchCallTrainning = WhichCallTrainning.UI_MySquad;
	
	/// <summary>
	/// False while buttons are disabled, in which case Update skips back, store and TV-mode input.
	/// </summary>
	bool bt_Enable = true;

	
	void Update () { 
		
		// Runs before the bt_Enable check because the first tutorial stage disables buttons, and
		// the tutorial must keep advancing while they stay disabled.
		DealWithTutorial();
		
		if (!bt_Enable)
		{
			return;
		}
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiTrainingMIRIZO.MyUpdate();
		}

		
		// Escape is treated the same as the back button, and isClick is cleared so one click is
		// handled only once.
		if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			
			// Only the two listed callers have a return target; any other value leaves the screen
			// open.
			switch (whitchCallTrainning) {
				case WhichCallTrainning.UI_MySquad:
					UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Training, UI_Manage_Message.UMM_Show_MySquad);
					break;
				case WhichCallTrainning.UI_TeamManage:
					UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Training, UI_Manage_Message.UMM_Show_UITeamManagement);
					break;
			}
		}
		if (bt_Store.isClick)
		{
			bt_Store.isClick = false;
			// The store's window and return target are set before the message so the store opens
			// on training cards and comes back here.
			UI_Store.currentWindow = StoreShowWhich.Training;
			UI_Store.whichCall = WhichUIShowStore.UI_Tranning;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Training, UI_Manage_Message.UMM_Show_Store);
		}
    }
	
	public UI_Traning_PlayerList uiTraningPlayerList;
	public UI_Traning_PlayerTrainingList uiTraningPlayerTrainingList;
	public UI_Training_PlayerInfo uiTrainingPlayerInfo;
	public UI_Training_MIRIZO uiTrainingMIRIZO;
	
	public MyButton bt_Back;
	public MyButton bt_Store;
	/// <summary>
	/// ID of the player whose info is shown; ClickedAddCapcaity applies cards to this player.
	/// </summary>
	private int CurrentShowID;
	
	
	/// <summary>
	/// Read once in Show, this picks club or world cup storage for the added attribute data.
	/// </summary>
	private GameMode currentGameMode;
	
	
	#region 教学模式增加变量
	private TutorialStage currentTutorialStage;
	
	/// <summary>
	/// Set when a touch begins during tutorial stage 3, so a touch already in progress when that
	/// stage starts cannot end it.
	/// </summary>
	private bool TouchBeginInArea;
	#endregion
    
	public void Show(UI_Training_Creator _uiParent,Camera _renderCam)
	{
		currentGameMode = GameData.ReadCurrentSelectWhichGameMode();
		
		gameObject.SetActiveRecursively(true);
		
		// The lists are shown before the info panel because the first player's ID is read from the
		// filled player list.
		uiTraningPlayerList.Show(this);
		uiTraningPlayerTrainingList.Show(this,_renderCam);
		// Takes the first entry, so the player list must hold at least one player after its Show.
		ShowCurrentPlayerInfo(uiTraningPlayerList.uiTraningPlayerList[0].ID);
		
		
		currentTutorialStage = TutorialStage.TutorialStageNULL;
		// The tutorial starts only when tutorials are on in settings and the training tutorial has
		// not yet been marked as shown.
		if (GameData.ReadSettingTutorials() && !GameData.ReadTutorialTranningHasShown())
		{
			currentTutorialStage = TutorialStage.TutorialStage0_1;
		}
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			// In TV mode uiTrainingMIRIZO is set up and updated from Update each frame; otherwise
			// it is deactivated.
			uiTrainingMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiTrainingMIRIZO.SetGameobjectActive(false);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons ()
	{
		bt_Enable = true;
		
		bt_Back.buttonState = ButtonState.Normal;
		
		uiTraningPlayerList.EnableButtons();
		uiTraningPlayerTrainingList.EnableButtons();
		uiTrainingPlayerInfo.EnableButtons();
	}
	
	public void DisableButtons ()
	{
		bt_Enable = false;
		
		bt_Back.buttonState = ButtonState.Disable;
		
		uiTraningPlayerList.DisableButtons();
		uiTraningPlayerTrainingList.DisableButtons();
		uiTrainingPlayerInfo.DisableButtons();
	}
	
	public bool IsShowing() {
		// Reports the root's active flag, which Show and Hide set recursively.
		return gameObject.active;
	}
	
	
	#region 
	public void ShowCurrentPlayerInfo (int ID) 
	{
		// Remembered so that later card clicks target this player.
		CurrentShowID = ID;
		uiTrainingPlayerInfo.Show(this, ID);
	}
	
	//当点击增加能力时
	public void ClickedAddCapcaity(int index)
	{
		//获得当前球员的初始数据
	
		PlayerProperties tempPlayerCapacity = ReadTeamAndPlayerData.GetPlayerInitialData(CurrentShowID);
		
		// Loaded for the current mode; only the club and country modes assign it.
		PlayerAddProperties tempPlayerAddProperties = null;
				
		switch(currentGameMode)
		{
		case GameMode.GM_Club:
			tempPlayerAddProperties = ReadTeamAndPlayerData.GetClubPlayerAddData(CurrentShowID);
			break;
		case GameMode.GM_Country:
			tempPlayerAddProperties = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(CurrentShowID);
			break;
		}
		
		bool isAdd = false;
		
		int addScore = 0;
		
		// index encodes both choices. index/3 picks the attribute (0 speed, 1 shoot, 2 pass, 3
		// defend, 4 power, 5 GK), and index%3 picks the card size, worth index%3*2+1 = 1, 3 or 5
		// points. The gain is capped by highest minus (base + added). For example, index 2 on
		// speed 70 + 4 with a highest of 76 gives min(5, 2) = 2. At or above the cap nothing
		// changes and no card is spent.
		switch(index/3)
		{
			case 0:
				if(tempPlayerCapacity.speed+tempPlayerAddProperties.speed >= tempPlayerCapacity.speedHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.speedHighest-(tempPlayerCapacity.speed+tempPlayerAddProperties.speed));
				
					tempPlayerAddProperties.speed += addScore;
					isAdd = true;
				}
				break;
			case 1:
				if(tempPlayerCapacity.shoot+tempPlayerAddProperties.shoot >= tempPlayerCapacity.shootHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.shootHighest-(tempPlayerCapacity.shoot+tempPlayerAddProperties.shoot));
				
					tempPlayerAddProperties.shoot += addScore;
					isAdd = true;
				}
				break;
			case 2:
				if(tempPlayerCapacity.pass+tempPlayerAddProperties.pass >= tempPlayerCapacity.passHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.passHighest-(tempPlayerCapacity.pass+tempPlayerAddProperties.pass));
				
					tempPlayerAddProperties.pass += addScore;
					isAdd = true;
				}
				break;
			case 3:
				if(tempPlayerCapacity.defend+tempPlayerAddProperties.defend >= tempPlayerCapacity.defendHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.defendHighest-(tempPlayerCapacity.defend+tempPlayerAddProperties.defend));
				
					tempPlayerAddProperties.defend += addScore;
					isAdd = true;
				}
				break;
			case 4:
				if(tempPlayerCapacity.power+tempPlayerAddProperties.power >= tempPlayerCapacity.powerHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.powerHighest-(tempPlayerCapacity.power+tempPlayerAddProperties.power));
				
					tempPlayerAddProperties.power += addScore;
					isAdd = true;
				}
				break;
			case 5:
				if(tempPlayerCapacity.GK+tempPlayerAddProperties.GK >= tempPlayerCapacity.GKHighest)
				{
				}
				else
				{
					addScore = Mathf.Min(index%3*2+1,tempPlayerCapacity.GKHighest-(tempPlayerCapacity.GK+tempPlayerAddProperties.GK));
				
					tempPlayerAddProperties.GK += addScore;
					isAdd = true;
				}
				break;

		}
		
		
		
		/*当属性增加时*/
		if (isAdd)
		{
			//记录当前增加的的临时数组，这个数组是用于当对球员进行操作之后，onGUI重绘时显示
			uiTrainingPlayerInfo.addScore[index/3] += addScore;
			// Card counts are reloaded before one card of this exact index is taken and saved, so
			// the in-memory array matches storage.
			GameData.ReadMyBuyedCapicityCard();
			GameData.My_Buyed_Capicity_Card[index]--;
			GameData.SaveMyBuyedCapicityCard();
		
			// The added data is written back to the store that matches the mode it was read from.
			switch(currentGameMode)
			{
			case GameMode.GM_Club:
				ReadTeamAndPlayerData.SetClubPlayerAddData(tempPlayerAddProperties);
				break;
			case GameMode.GM_Country:
				ReadTeamAndPlayerData.SetWorldCupPlayerAddData(tempPlayerAddProperties);
				break;
			}

			//重新计算显示窗口里面得球员属性
			uiTrainingPlayerInfo.ShowCurrentCapacity(CurrentShowID);
			
			//更新右边乘法卡属性显示区球员模型的属性值
			uiTraningPlayerTrainingList.DeleteOneCardCapacity();
			
			if (AndroidUnityInteract.IsTVModeGame)
			{
				// In TV mode that panel is rebuilt as well after the change.
				uiTrainingMIRIZO.ReCreateCapacity();
			}
			
			//更新左边的球员列表
			uiTraningPlayerList.uiTraningPlayerList[uiTraningPlayerList.touchedIndex].score = tempPlayerAddProperties.GetPlayerScore(tempPlayerCapacity);
			// Both score texts of the touched list entry get the new overall score.
			uiTraningPlayerList.uiTraningPlayerList[uiTraningPlayerList.touchedIndex].textPlayerScore_Black.text = uiTraningPlayerList.uiTraningPlayerList[uiTraningPlayerList.touchedIndex].score.ToString();
			uiTraningPlayerList.uiTraningPlayerList[uiTraningPlayerList.touchedIndex].textPlayerScore_White.text = uiTraningPlayerList.uiTraningPlayerList[uiTraningPlayerList.touchedIndex].score.ToString();
			
			
			// The analytics event type follows the attribute, using the same index/3 mapping as
			// above.
			AndroidUnityInteract.FlurryType tempType = AndroidUnityInteract.FlurryType.useItem_defending;
			int tempTouchCount = 1;
			
			switch(index/3)
			{
				case 0:
					tempType = AndroidUnityInteract.FlurryType.useItem_pace;
					break;
				case 1:
					tempType = AndroidUnityInteract.FlurryType.useItem_shooting;
					break;
				case 2:
					tempType = AndroidUnityInteract.FlurryType.useItem_passing;
					break;
				case 3:
					tempType = AndroidUnityInteract.FlurryType.useItem_defending;
					break;
				case 4:
					tempType = AndroidUnityInteract.FlurryType.useItem_physical;
					break;
				case 5:
					tempType = AndroidUnityInteract.FlurryType.useItem_gk;
					break;
			}
			
			// (index+1)%3 gives counts of 2, 3 and 1 for card sizes 0, 1 and 2: index 0 gives 1,
			// so 2; index 1 gives 2, so 3; index 2 gives 0, so 1.
			switch((index+1)%3)
			{
				case 0:
					tempTouchCount = 1;
					break;
				case 1:
					tempTouchCount = 2;
					break;
				case 2:
					tempTouchCount = 3;
					break;
			}
			AndroidUnityInteract.FlurryTouched(tempType, tempTouchCount);
		}
	}
	
	/// <summary>
	/// Tutorial state machine that takes one step per frame. Display stages fill the shared
	/// UI_Tutorial.uiTutorialParameter, send the show message and move straight to a waiting stage.
	/// Waiting stages advance when a touch ends or, in TV mode, on a mouse-up or a joystick A/B
	/// press.
	/// </summary>
	private void DealWithTutorial()
	{	
		
		switch (currentTutorialStage)
		{
			case TutorialStage.TutorialStage0_1:
				// Buttons stay disabled for the whole tutorial until stage 3_4 enables them again.
				DisableButtons();
				UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
				UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.614f,0.705f);
				UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.983f,0.798f);	
				UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
				UI_Tutorial.uiTutorialParameter.textNumber = 12;
				UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.15f,0.53f);
				UI_Tutorial.uiTutorialParameter.FingerShow = true;
				UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
				UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.85f,0.63f);
				UI_Tutorial.uiTutorialParameter.CircleShow = false;
				UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;	
				UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
				// The blue frame uses the same corners as the highlighted area.
				UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.614f,0.705f);
				UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.983f,0.798f);
				UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
				UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
				UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false; 
				UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = new Vector2();
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
				currentTutorialStage = TutorialStage.TutorialStage1;
				TouchBeginInArea = false;
				break;
			case TutorialStage.TutorialStage1:/*训练界面介绍/第4步/等待点击right球员列表区域*/
				// Touch input takes priority; the TV branch runs only when no finger is down.
				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						currentTutorialStage = TutorialStage.TutorialStage1_2;
					}
				}
				else if (AndroidUnityInteract.IsTVModeGame)
				{
					if (Input.GetMouseButtonUp(0) ||InputJoystickPool.ButtonJoystickAClicked ==true ||InputJoystickPool.ButtonJoystickBClicked ==true)
					{
						// Joystick flags are cleared so the same press is not consumed again by a
						// later stage.
						InputJoystickPool.ButtonJoystickAClicked = false;
						InputJoystickPool.ButtonJoystickBClicked = false;
						currentTutorialStage = TutorialStage.TutorialStage1_2;
					}
				}
				break;
			case TutorialStage.TutorialStage1_2:/*训练界面介绍/第5步/指向left球员列表*/
				UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
				UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.024f,0.67f);
				UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.326f,0.797f);	
				UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
				UI_Tutorial.uiTutorialParameter.textNumber = 13;
				UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(-0.1f,0.27f);
				UI_Tutorial.uiTutorialParameter.FingerShow = true;
				UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
				UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.23f,0.6f);
				UI_Tutorial.uiTutorialParameter.CircleShow = false;
				UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;	
				UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
				UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.024f,0.67f);
				UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.326f,0.797f);
				UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
				UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
				UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false; 
				UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
				currentTutorialStage = TutorialStage.TutorialStage2;
				TouchBeginInArea = false;
				break;
			case TutorialStage.TutorialStage2:/*训练界面介绍/第6步/等待点击left球员列表区域*/
				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						currentTutorialStage = TutorialStage.TutorialStage2_3;
					}
				}
				else if (AndroidUnityInteract.IsTVModeGame)
				{
					if (Input.GetMouseButtonUp(0) ||InputJoystickPool.ButtonJoystickAClicked ==true ||InputJoystickPool.ButtonJoystickBClicked ==true)
					{
						InputJoystickPool.ButtonJoystickAClicked = false;
						InputJoystickPool.ButtonJoystickBClicked = false;
						currentTutorialStage = TutorialStage.TutorialStage2_3;
					}
				}
				break;
			case TutorialStage.TutorialStage2_3:/*训练界面介绍/第7步/指向简介区域*/
				UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
				UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.34f,0.3f);
				UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.605f,0.855f);
				UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
				UI_Tutorial.uiTutorialParameter.textNumber = 14;
				UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.2f,-0.07f);
				UI_Tutorial.uiTutorialParameter.FingerShow = false;
				UI_Tutorial.uiTutorialParameter.FingerAnimationType = -1;
				UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2();
				UI_Tutorial.uiTutorialParameter.CircleShow = false;
				UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;	
				UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
				UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.34f,0.3f);
				UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.605f,0.855f);
				UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
				UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
				UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false; 
				UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
				currentTutorialStage = TutorialStage.TutorialStage3;
				TouchBeginInArea = false;
				break;
			case TutorialStage.TutorialStage3:/*训练界面介绍/第8步/等待点击简介区域*/
				if (Input.touchCount > 0)
				{
					// Unlike the earlier waiting stages, this one needs a touch that began within
					// the stage.
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						TouchBeginInArea = true;
					}
					if (Input.GetTouch(0).phase == TouchPhase.Ended && TouchBeginInArea)
					{
						currentTutorialStage = TutorialStage.TutorialStage3_4;
					}
				}
				else if (AndroidUnityInteract.IsTVModeGame)
				{
					if (Input.GetMouseButtonUp(0) ||InputJoystickPool.ButtonJoystickAClicked ==true ||InputJoystickPool.ButtonJoystickBClicked ==true)
					{
						InputJoystickPool.ButtonJoystickAClicked = false;
						InputJoystickPool.ButtonJoystickBClicked = false;
						currentTutorialStage = TutorialStage.TutorialStage3_4;
					}
				}
				break;
			case TutorialStage.TutorialStage3_4:/*训练界面介绍/第9步/尾声*/
				// Saved before hiding so Show will not start the tutorial again.
				GameData.SaveTutorialTranningHasShown(true);
				// Returning to TutorialStageNULL makes later calls do nothing.
				currentTutorialStage = TutorialStage.TutorialStageNULL;
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
				EnableButtons();
				break;
			case TutorialStage.TutorialStageNULL:
				break;
		}
	}
	#endregion
}
