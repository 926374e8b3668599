/*
 * Creates the team management UI from its prefab on the first Show, then forwards the show, hide,
 * button and delete calls to UI_TeamManagement.instance. While that instance is missing, these
 * calls do nothing or return false.
 */
using UnityEngine;

public class UI_TeamManagement_Creator : MonoInstance<UI_TeamManagement_Creator>,UIBase {
	
	public UICreator creator = new UICreator(); 

	public Camera renderCamera;	
	
	#region public method to ui manage
	public void Show()
	{
		gameObject.active = true;
		// Show clears willDestroy, so Hide destroys the UI only if something sets the flag between
		// the two calls.
		creator.willDestroy = false;
		if(UI_TeamManagement.instance==null)
			creator.createUI(transform,"UIPrefab/UI_TeamManagement");
		UI_TeamManagement.instance.Show(this);
	}
	public void Hide()
	{
		if(UI_TeamManagement.instance!=null)
			UI_TeamManagement.instance.Hide();
		
		if(creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		gameObject.active = true;
	}
	public void EnableButtons()
	{
		if (UI_TeamManagement.instance!=null)
		{
			UI_TeamManagement.instance.EnableButtons();
		}
	}
	public void DisableButtons()
	{
		if (UI_TeamManagement.instance!=null)
		{
			UI_TeamManagement.instance.DisableButtons();
		}
	}
	public bool IsShowing()
	{
		if(UI_TeamManagement.instance!=null)
			return UI_TeamManagement.instance.IsShowing();
		return false;
	}
	public void DeleteCurrentPlayer()
	{
		if(UI_TeamManagement.instance!=null)
			UI_TeamManagement.instance.DeleteCurrentPlayer();
	}
	#endregion
}
