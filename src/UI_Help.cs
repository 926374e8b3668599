/*
 * Shows the help screen, sets up remote navigation on a TV box, and while enabled polls the remote
 * and the Back button or Escape each frame to swap back to the main menu through UI_Manage.
 */
using UnityEngine;

/// <summary>
/// Help screen, opened from the main menu; Back or Escape returns there.
/// </summary>
public class UI_Help : MonoInstance<UI_Help>, UIBase
{
	public MyButton bt_Back;
	
	public UI_Help_MIRIZO uiHelpMIRIZO;
	
	private bool bt_Enable = true;
	
	public void Show(UI_Help_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiHelpMIRIZO.CreateButtonRelative();
		}
		else
		{
			// Elsewhere the controller's object is switched off, after the recursive activation
			// above.
			uiHelpMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		// While disabled, neither remote input nor Back is handled.
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiHelpMIRIZO.MyUpdate();
		}
		
		if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			// The flag is cleared first so the same click is not handled again on a later frame.
			bt_Back.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Help, UI_Manage_Message.UMM_Show_UIMainMenu);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Back.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Back.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
