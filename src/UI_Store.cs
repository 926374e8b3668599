/*
 * Runs the store screen, which switches between a training list, a gold panel and a points panel.
 * Show may force the gold panel and start a first-visit tutorial, then builds the training list,
 * opens the remembered panel and shows the shared money bar. In TV mode, uiStoreMIRIZO adds its
 * own controls and is told of each panel change. Update advances the tutorial every frame. Then,
 * only while buttons are enabled, it maps the back button or Escape to a hide-and-show message
 * chosen by whichCall, and maps the tab and money-bar buttons to ShowWindow.
 */
using UnityEngine;

public class UI_Store : MonoInstance<UI_Store>, UIBase {
	#region variants defination
	public UI_Store_MIRIZO uiStoreMIRIZO;
	
	// public varight
	public static StoreShowWhich currentWindow;
	/// <summary>
	/// Static; chooses which screen the back button or Escape returns to. A value with no case
	/// leaves the store open.
	/// </summary>
	public static WhichUIShowStore whichCall;
	
	public UI_Store_Creator uiParent;
	
	// buttons
	public MyButton bt_Back;
	public MyButton bt_Training;
	/// <summary>
	/// For each tab, element 0 is shown when that tab is selected and element 1 when it is not;
	/// ShowWindow keeps exactly one of each pair active.
	/// </summary>
	public GUITexture[] guiTraining;
	public GUITexture[] guiGold;
	public GUITexture[] guiPoints;
	
	public MyButton bt_Gold;
	public MyButton bt_Points;
	
	// private varight
	private bool bt_Enable = true;
	
	// ---------------
	// little ui
	public UI_Store_TrainingList uiStoreTrainingList;
	public UI_Store_Gold uiStoreGold;
	public UI_Store_Points uiStorePoints;
	
	
	public Camera renderCamera;
	
	/// <summary>
	/// Tutorial progress for this showing; TutorialStageNULL means no tutorial is running.
	/// DealWithTutorial moves it forward.
	/// </summary>
	private TutorialStage currentTutorialStage = TutorialStage.TutorialStageNULL;
	#endregion
	
	#region main process
	
	public void Show(UI_Store_Creator _uiParent, Camera cam)
	{
		// judge not first in
		currentTutorialStage = TutorialStage.TutorialStageNULL;
		// The tutorial runs only while tutorials are enabled in settings and it has not yet been
		// marked shown, and it starts on the gold panel.
		if (GameData.ReadSettingTutorials() && !GameData.ReadTutorialStoreHasShown()) {
			currentWindow = StoreShowWhich.Gold;
			currentTutorialStage = TutorialStage.TutorialStage0_1;
		}
		
		uiParent = _uiParent;
		renderCamera = cam;
		// The training list is built here, before ShowWindow shows or hides it.
		uiStoreTrainingList.CreatTrainingList(this, cam);
		ShowWindow(currentWindow);
		UI_Manage.GetInstance().uiGameMoneyShow.Show();
		
		if (AndroidUnityInteract.IsTVModeGame) {
			uiStoreMIRIZO.CreateButtonRelative();
		}
		else {
			uiStoreMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		// Runs ahead of the bt_Enable check, so the tutorial can still advance while its own
		// DisableButtons call has locked the buttons.
		DealWithTutorial();
		
		if (!bt_Enable) {
			return;
		}
		
		if (AndroidUnityInteract.IsTVModeGame) {
			uiStoreMIRIZO.MyUpdate();
		}
		
		// Escape acts like the back button. Each handled click flag is cleared so the click fires
		// only once.
		if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			switch (whichCall)
			{
			case WhichUIShowStore.UI_Transfers:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Store, UI_Manage_Message.UMM_Show_Transfers);
				break;
			case WhichUIShowStore.UI_TeamManagement:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Store, UI_Manage_Message.UMM_Show_UITeamManagement);
				break;
			case WhichUIShowStore.UI_MainMenu:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Store, UI_Manage_Message.UMM_Show_UIMainMenu);
				break;
			case WhichUIShowStore.UI_Tranning:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Store, UI_Manage_Message.UMM_Show_Training);
			break;
			case WhichUIShowStore.UI_Career:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Store, UI_Manage_Message.UMM_Show_UICareer);
			break;
			default:
				break;
			}
		}
		
		if (bt_Training.isClick)
		{
			bt_Training.isClick = false;
			ShowWindow(StoreShowWhich.Training);
		}
		
		if (bt_Gold.isClick)
		{
			bt_Gold.isClick = false;
			ShowWindow(StoreShowWhich.Gold);
		}
		
		if (bt_Points.isClick)
		{
			bt_Points.isClick = false;
			ShowWindow(StoreShowWhich.Points);
		}
		
		// money/point
		if (UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.isClick)
		{
			UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.isClick = false;
			ShowWindow(StoreShowWhich.Gold);
		}
		
		if (UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.isClick)
		{
			UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.isClick = false;
			ShowWindow(StoreShowWhich.Points);
		}
	}
	
	#endregion
	
	#region little function
	
	/// <summary>
	/// Shows one panel, hides the other two and swaps each tab's texture pair. An unmatched value
	/// changes nothing visible but is still stored in currentWindow.
	/// </summary>
	public void ShowWindow(StoreShowWhich showWhitch)
	{
		switch (showWhitch)
		{
		case StoreShowWhich.Training:
			uiStoreTrainingList.Show();
			uiStoreGold.Hide();
			uiStorePoints.Hide();
			
			guiTraining[0].gameObject.active = true;
			guiTraining[1].gameObject.active = false;
			guiGold[1].gameObject.active = true;
			guiGold[0].gameObject.active = false;
			guiPoints[1].gameObject.active = true;
			guiPoints[0].gameObject.active = false;
			break;
		case StoreShowWhich.Gold:
			uiStoreTrainingList.Hide();
			uiStoreGold.Show();
			uiStorePoints.Hide();
			guiTraining[1].gameObject.active = true;
			guiTraining[0].gameObject.active = false;
			guiGold[0].gameObject.active = true;
			guiGold[1].gameObject.active = false;
			guiPoints[1].gameObject.active = true;
			guiPoints[0].gameObject.active = false;
			break;
		case StoreShowWhich.Points:
			uiStoreTrainingList.Hide();
			uiStoreGold.Hide();
			uiStorePoints.Show();
			guiTraining[1].gameObject.active = true;
			guiTraining[0].gameObject.active = false;
			guiGold[1].gameObject.active = true;
			guiGold[0].gameObject.active = false;
			guiPoints[0].gameObject.active = true;
			guiPoints[1].gameObject.active = false;
			break;
		}
					
		currentWindow = showWhitch;
		// In TV mode, uiStoreMIRIZO is told the new panel only after the panel is stored.
		if (AndroidUnityInteract.IsTVModeGame) {
			uiStoreMIRIZO.ShowCurrentList(currentWindow);
		}
	}

	public void Hide()
	{
		// Deactivates this object and its children, then hides the shared money bar that Show
		// displayed.
		base.gameObject.SetActiveRecursively(false);
		UI_Manage.GetInstance().uiGameMoneyShow.Hide();
	}

	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Back.buttonState = ButtonState.Normal;
		bt_Training.buttonState = ButtonState.Normal;
		uiStoreTrainingList.EnableButtons();
		uiStoreGold.EnableButtons();
		UI_Manage.GetInstance().uiGameMoneyShow.EnableButtons();
	}

	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Back.buttonState = ButtonState.Disable;
		bt_Training.buttonState = ButtonState.Disable;
		uiStoreTrainingList.DisableButtons();
		uiStoreGold.DisableButtons();
		UI_Manage.GetInstance().uiGameMoneyShow.DisableButtons();
	}

	public bool IsShowing ()
	{
		return this.gameObject.active;
	}
	
	/// <summary>
	/// A state machine stepped once per frame. The setup stages 0_1 and 1_2 each assign the same
	/// set of UI_Tutorial.uiTutorialParameter fields and show the tutorial in a single frame. The
	/// waiting stages 1 and 2 advance on a tap, and stage 2_3 ends the tutorial.
	/// </summary>
	void DealWithTutorial ()
	{
		switch (currentTutorialStage) {
		case TutorialStage.TutorialStage0_1:
			// Locks all store buttons first; only stage 2_3 unlocks them.
			DisableButtons ();
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2 (0.02f, 0.822f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2 (0.56f, 0.89f);
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			
			UI_Tutorial.uiTutorialParameter.textNumber = 10;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2 (0.04f, 0.42f);
			
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2 (0.14f, 0.71f);
			
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			// The blue frame uses the same corners as the showing area.
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2 (0.02f, 0.822f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2 (0.56f, 0.89f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = new Vector2(0.33f, 0.72f);
			
			UI_Manage.GetInstance ().HandleMessage (UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			
			// Moving on at once keeps this setup from running again on the next frame.
			currentTutorialStage = TutorialStage.TutorialStage1;
			break;
		case TutorialStage.TutorialStage1:
			// A touch release advances the stage. In TV mode with no touches, a mouse release or a
			// joystick A or B press does instead, and the joystick flags are cleared so the same
			// press is not seen again.
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			else if (AndroidUnityInteract.IsTVModeGame) {
				if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked) {
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			break;
		case TutorialStage.TutorialStage1_2:
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2 (0.02f, 0.472f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2 (0.335f, 0.804f);
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			
			UI_Tutorial.uiTutorialParameter.textNumber = 11;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2 (-0.07f, 0.07f);
			
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2 (0.15f, 0.41f);
			
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2 (0.02f, 0.472f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2 (0.335f, 0.804f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
			
			UI_Manage.GetInstance ().HandleMessage (UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			
			currentTutorialStage = TutorialStage.TutorialStage2;
			break;
		case TutorialStage.TutorialStage2:
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					currentTutorialStage = TutorialStage.TutorialStage2_3;
				}
			}
			else if (AndroidUnityInteract.IsTVModeGame) {
				if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked) {
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					currentTutorialStage = TutorialStage.TutorialStage2_3;
				}
			}
			break;
		case TutorialStage.TutorialStage2_3:
			// Show checks this saved flag, so the tutorial does not start on later visits.
			GameData.SaveTutorialStoreHasShown(true);
			
			currentTutorialStage = TutorialStage.TutorialStageNULL;
			UI_Manage.GetInstance ().HandleMessage (UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
			// Undoes the DisableButtons call from stage 0_1.
			EnableButtons();
			break;
		case TutorialStage.TutorialStageNULL:
			break;
		}
	}
	
	#endregion
}
