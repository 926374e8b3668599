/*
 * Drives the career hub screen: Show loads the club-mode season data from GameData, fills the
 * standings preview, the next fixture's flags and names, and the guiTextureGanTan object, then
 * Update polls the five buttons each frame and asks UI_Manage to swap screens. A first-run
 * tutorial runs as a small state machine in DealWithTutorial, which Update calls every frame
 * before anything else. While the tutorial runs, DisableButtons sets bt_Enable false so button
 * polling is skipped until the final stage calls EnableButtons. UI_Career_Creator creates the
 * prefab and calls Show, and in TV mode uiCareer_MIRIZO gets a per-frame update.
 */
using UnityEngine;

public class UI_Career : MonoInstance<UI_Career>, UIBase
{
	
	public GameObject   guiTextureGanTan;
	public GUIText      RoundNumber;
	public GUIText      TeamName1;
	public GUIText      TeamName2;
	public GUITexture   TeamFlag1;
	public GUITexture   TeamFlag2;
	
	public MyButton bt_TeamManagement;
	public MyButton bt_Fixtures;
	public MyButton bt_Standing;
	
	public MyButton bt_Back;
	public MyButton bt_Next;
	
	public UI_CareerStandingList    uiCareerStandingList;
	public UI_TeamManagementEffectManage uiTeamManagementEffectManage;
	public UI_Career_MIRIZO uiCareer_MIRIZO;
    
	/// <summary>
	/// Current tutorial step; TutorialStageNULL means no tutorial is running and DealWithTutorial
	/// does nothing.
	/// </summary>
	private TutorialStage currentTutorialStage;
	
	/// <summary>
	/// While false, Update returns right after the tutorial step, so no button, no Escape key and
	/// no uiCareer_MIRIZO update is handled.
	/// </summary>
	private bool bt_Enable = true;
	public UI_Career()
	{
	}
	public void Show(UI_Career_Creator _uiParent)
	{
        // All club-mode reads run first because the standings list and the fixture code below
        // index the GameData arrays they fill.
        GameData.ReadClubTeamGroup();
        GameData.ReadClubWeIsHomeField();
        GameData.ReadClubModeLastRanking();
        GameData.ReadClubModeTeamCurrentRanking();
        GameData.ReadClubModeCurrentRanking();
        GameData.ReadClubModeGA();
        GameData.ReadClubModeGF();
        GameData.ReadClubModeW();
        GameData.ReadClubModeD();
        GameData.ReadClubModeL();
        
		gameObject.SetActiveRecursively(true);
        
        uiCareerStandingList.Show();
        uiTeamManagementEffectManage.Show();
		
		// Played matches wrap every 31 into a round index from 0 to 30, shown one-based. For
		// example, 33 played gives round 2: the label shows 3 and the opponent is
		// Club_Team_Group[3], while Club_Team_Group[0] is the player's club on both branches.
		int round = GameData.ReadClubModePlayedSumNumber()%31;
		RoundNumber.text = (round+1).ToString();
		
		// When the home flag for this fixture is set, the player's club goes on side 1 and the
		// opponent on side 2; otherwise the sides swap. Each flag texture and its name come from
		// the same ClubFlagString entry.
		if(GameData.Club_We_Is_Home_Field[round+1])
		{
			TeamFlag1.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[GameData.Club_Team_Group[0]]) as Texture2D;
			TeamFlag2.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[GameData.Club_Team_Group[round+1]]) as Texture2D;
			
			TeamName1.text = ResourcesName.ClubFlagString[GameData.Club_Team_Group[0]];
			TeamName2.text = ResourcesName.ClubFlagString[GameData.Club_Team_Group[round+1]];
		}
		else
		{
			TeamFlag2.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[GameData.Club_Team_Group[0]]) as Texture2D;
			TeamFlag1.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[GameData.Club_Team_Group[round+1]]) as Texture2D;
			
			TeamName2.text = ResourcesName.ClubFlagString[GameData.Club_Team_Group[0]];
			TeamName1.text = ResourcesName.ClubFlagString[GameData.Club_Team_Group[round+1]];
		}
		
		// guiTextureGanTan is shown only when the count read here is zero or below.
		if(GameData.ReadTransferFreeRefreshLeftClubNumber() <= 0)
		{
			guiTextureGanTan.active = true;
		}
		else
		{
			guiTextureGanTan.active = false;
		}
		
		// Reset on every Show so a previous run's stage never carries over. The tutorial starts
		// only when tutorials are on in settings and the career tutorial has not been marked as
		// shown.
		currentTutorialStage = TutorialStage.TutorialStageNULL;
		
		if(GameData.ReadSettingTutorials() && !GameData.ReadTutorialCareerHasShown())
		{
			currentTutorialStage = TutorialStage.TutorialStage0_1;
		}
		
		// In TV mode CreateButtonRelative is called on uiCareer_MIRIZO; otherwise its object is
		// deactivated, and Update calls its MyUpdate only in TV mode.
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiCareer_MIRIZO.CreateButtonRelative();
		}
		else
		{
			uiCareer_MIRIZO.SetGameobjectActive(false);
		}
    }
	
	void Update()
	{
		// Runs before the bt_Enable check so the tutorial can advance while the buttons are
		// disabled.
		DealWithTutorial();
		
		if(!bt_Enable) return;
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiCareer_MIRIZO.MyUpdate();
		}
		
		// This is an else-if chain, so at most one button acts per frame, and Escape counts as
		// Back. Each handler clears isClick so the same press is not handled again on the next
		// frame.
		if(bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UICareer, UI_Manage_Message.UMM_Show_UIMainMenu);
		}
		else if(bt_TeamManagement.isClick)
		{
			bt_TeamManagement.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UICareer, UI_Manage_Message.UMM_Show_UITeamManagement);
		}
		else if(bt_Next.isClick)
		{
			bt_Next.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UICareer, UI_Manage_Message.UMM_Show_UIChooseKits);
		}
		else if(bt_Standing.isClick)
		{
			bt_Standing.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UICareer, UI_Manage_Message.UMM_Show_UIStanding);
		}
		else if(bt_Fixtures.isClick)
		{
			bt_Fixtures.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UICareer, UI_Manage_Message.UMM_Show_Fixtures);
		}
		     
    }
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
    }
	/// <summary>
	/// Restores bt_Enable and puts all five buttons back to Normal; DisableButtons is its mirror
	/// and is what the tutorial uses to block navigation.
	/// </summary>
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_TeamManagement.buttonState = ButtonState.Normal;
        bt_Fixtures.buttonState = ButtonState.Normal;
        bt_Standing.buttonState = ButtonState.Normal;
        bt_Back.buttonState = ButtonState.Normal;
        bt_Next.buttonState = ButtonState.Normal;
	}
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_TeamManagement.buttonState = ButtonState.Disable;
        bt_Fixtures.buttonState = ButtonState.Disable;
        bt_Standing.buttonState = ButtonState.Disable;
        bt_Back.buttonState = ButtonState.Disable;
        bt_Next.buttonState = ButtonState.Disable;
	}
	public bool IsShowing()
	{
		
		return gameObject.active;
	}
	
	/// <summary>
	/// Handles one step per frame. The setup stages (0_1, 1_2, 2_3) fill
	/// UI_Tutorial.uiTutorialParameter, ask UI_Manage to show the tutorial, and then move straight
	/// to a waiting stage. The waiting stages (1, 2, 3) advance only on input. Stage 3_4 ends the
	/// run.
	/// </summary>
	private void DealWithTutorial()
	{
		switch(currentTutorialStage)
		{
		case TutorialStage.TutorialStage0_1:
			// Buttons stay locked for the whole tutorial; only stage 3_4 unlocks them.
			DisableButtons();
			
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.540f, 0.410f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.977f, 0.856f);
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			
			UI_Tutorial.uiTutorialParameter.textNumber = 0;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.05f, 0.4f);
			
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.73f, 0.5f);
			
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.540f, 0.410f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.977f, 0.856f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
			
			// UMM_NULL is passed as the hide message, so no screen is asked to hide and the career
			// screen stays shown with the tutorial.
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			
			currentTutorialStage = TutorialStage.TutorialStage1;
			break;
		case TutorialStage.TutorialStage1:
			// Touch input takes priority. With any touch active, only that touch ending advances
			// the stage, and the TV branch is not checked on that frame.
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			else if(AndroidUnityInteract.IsTVModeGame)
			{
				// In TV mode a mouse release or a joystick A or B press advances the stage. The
				// joystick flags are cleared so the same press is not picked up again by later
				// checks.
				if(Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			break;
		case TutorialStage.TutorialStage1_2:
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.540f, 0.152f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.975f, 0.408f);
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			
			UI_Tutorial.uiTutorialParameter.textNumber = 1;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.0f, 0.12f);
			
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.73f, 0.17f);
			
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.540f, 0.152f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.975f, 0.408f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			
			currentTutorialStage = TutorialStage.TutorialStage2;
			
			break;
		case TutorialStage.TutorialStage2:
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					currentTutorialStage = TutorialStage.TutorialStage2_3;
				}
			}
			else if(AndroidUnityInteract.IsTVModeGame)
			{
				if(Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage2_3;
				}
			}
			break;
		case TutorialStage.TutorialStage2_3:
			
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.019f, 0.150f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.539f, 0.840f);
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			
			UI_Tutorial.uiTutorialParameter.textNumber = 2;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.46f, 0.3f);
			
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.24f, 0.4f);
			
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.019f, 0.150f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.539f, 0.840f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			
			currentTutorialStage = TutorialStage.TutorialStage3;
			
			break;
		case TutorialStage.TutorialStage3:
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					currentTutorialStage = TutorialStage.TutorialStage3_4;
				}
			}
			else if(AndroidUnityInteract.IsTVModeGame)
			{
				if(Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage3_4;
				}
			}
			break;
		case TutorialStage.TutorialStage3_4:
			
			// Saved before hiding so the tutorial does not start again on the next Show.
			// EnableButtons takes effect in the same frame, since Update checks bt_Enable after
			// this call.
			GameData.SaveTutorialCareerHasShown(true);
			
			currentTutorialStage = TutorialStage.TutorialStageNULL;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
			
			EnableButtons();
			break;
		case TutorialStage.TutorialStageNULL:
			break;
		}
	}
}
