using UnityEngine;

/// <summary>
/// Kick-off screen: the two teams, and the button that starts the match. The match waits behind
/// it with the clock stopped; starting it brings the playing overlay.
/// </summary>
public class UI_GameStart : MonoInstance<UI_GameStart>, UIBase
{
	public GUIText text_leftTeamName;
	public GUIText text_rightTeamName;
	public MyButton bt_Start;
	
	private bool bt_Enable = true;
	
	public void Show(UI_GameStart_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		Time.timeScale = 0.0f;
		// The human's team is the blue one, shown on the left as in the playing overlay.
		text_leftTeamName.text = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.BlueTeamName;
		text_rightTeamName.text = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedTeamName;
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		// On TV, A acts as a click on the start button.
		if (AndroidUnityInteract.IsTVModeGame && InputJoystickPool.ButtonJoystickAClicked)
		{
			InputJoystickPool.ButtonJoystickAClicked = false;
			bt_Start.isClick = true;
		}
		
		if (bt_Start.isClick)
		{
			bt_Start.isClick = false;
			Time.timeScale = 1.0f;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameStart, UI_Manage_Message.UMM_NULL);
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIPlaying);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Start.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Start.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
