/*
 * Creates the training UI from its prefab on the first Show and passes renderCameraLayer2 on to
 * it. Hide, button and showing calls are forwarded to UI_Training.instance, and they are skipped
 * or return false while no instance exists.
 */
using UnityEngine;

public class UI_Training_Creator : MonoInstance<UI_Training_Creator>,UIBase 
{
	
	public UICreator creator = new UICreator(); 

	public Camera renderCameraLayer2;	
	
	#region public method to ui manage
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (UI_Training.instance == null)
			creator.createUI(transform,"UIPrefab/UI_Tranning");
		
		UI_Training.instance.Show(this,renderCameraLayer2);
	}
	public void Hide()
	{
		if(UI_Training.instance!=null)
			UI_Training.instance.Hide();
		
		// Destroys the UI only if willDestroy was set after Show cleared it.
		if(creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		gameObject.active = true;
	}
	
	public void EnableButtons()
	{
		if(UI_Training.instance!=null)
		{
			UI_Training.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if(UI_Training.instance!=null)
		{
			UI_Training.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if(UI_Training.instance!=null)
			return UI_Training.instance.IsShowing();
		return false;
	}
	#endregion
}
