using UnityEngine;

/// <summary>
/// In-match pause menu, shown by the playing overlay after it has stopped the clock and the
/// input. Resume undoes that pause. Options and My Squad open over the menu background and come
/// back here; Quit asks first through the prompt window.
/// </summary>
public class UI_GamePause : MonoInstance<UI_GamePause>, UIBase
{
	public MyButton bt_Resume;
	public MyButton bt_Options;
	public MyButton bt_MySquad;
	public MyButton bt_Quit;
	
	public UI_GamePause_MIRIZO uiGamePauseMIRIZO;
	
	private bool bt_Enable = true;
	
	/// <summary>
	/// Run on every scene load, from the menu as from a match: a match left from the pause menu
	/// must not leave the game clock stopped.
	/// </summary>
	public static void ClearSystem()
	{
		Time.timeScale = 1.0f;
	}
	
	public void Show(UI_GamePause_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGamePauseMIRIZO.CreateButtonRelative(false);
		}
		else
		{
			uiGamePauseMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGamePauseMIRIZO.MyUpdate();
		}
		
		if (bt_Resume.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Resume.isClick = false;
			Resume();
		}
		else if (bt_Options.isClick)
		{
			bt_Options.isClick = false;
			UI_Options.whichCallMe = WhichCallMe.UI_GamePase;
			ShowOverBackground(UI_Manage_Message.UMM_Show_Options);
		}
		else if (bt_MySquad.isClick)
		{
			bt_MySquad.isClick = false;
			UI_MySquad.whichCallMe = WhichCallMe.UI_GamePase;
			ShowOverBackground(UI_Manage_Message.UMM_Show_MySquad);
		}
		else if (bt_Quit.isClick)
		{
			bt_Quit.isClick = false;
			// The prompt's No enables this menu again; its Yes ends the match.
			DisableButtons();
			UI_GameWindow.gameWindowType = GameWindowType.Quit_Match;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
		}
	}
	
	/// <summary>
	/// The reverse of the pause in UI_PlayingUI: the clock runs again, the input reads the stick
	/// and buttons again in open play, as the kick-off gives them (the penalty input during
	/// penalties), and the playing overlay comes back.
	/// </summary>
	private void Resume()
	{
		Time.timeScale = 1.0f;
		if (SoccerPitchData.pitchCurrentState == pitch_state.GamePenalties || SoccerPitchData.pitchCurrentState == pitch_state.GamePenaltyShootout)
		{
			SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity.ChangeStatesFSM(InputEntityStates.PenaltyState.GetInstance());
		}
		else if (SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying)
		{
			SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity.ChangeStatesFSM(InputEntityStates.DoubleTouchState.GetInstance());
		}
		else
		{
			SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity.ChangeStatesFSM(InputEntityStates.GetInputState.GetInstance());
		}
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIPlaying);
	}
	
	/// <summary>
	/// The way back is the screen's own: hide the background and itself, then show this menu.
	/// </summary>
	private void ShowOverBackground(UI_Manage_Message showUI)
	{
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameBackGround);
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, showUI);
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Resume.buttonState = ButtonState.Normal;
		bt_Options.buttonState = ButtonState.Normal;
		bt_MySquad.buttonState = ButtonState.Normal;
		bt_Quit.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Resume.buttonState = ButtonState.Disable;
		bt_Options.buttonState = ButtonState.Disable;
		bt_MySquad.buttonState = ButtonState.Disable;
		bt_Quit.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
