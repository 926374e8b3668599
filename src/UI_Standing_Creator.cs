/*
 * Shows and hides the standings screen. The first time Show runs, it creates the screen from the
 * UIPrefab/UI_Standing prefab under this object, then passes it renderCamera. Hide, the button
 * toggles and IsShowing forward to UI_Standing.instance only when it exists, and IsShowing reports
 * false otherwise.
 */
using UnityEngine;

public class UI_Standing_Creator : MonoInstance<UI_Standing_Creator>, UIBase
{

	public Camera renderCamera;

	public UICreator creator= new UICreator();
	
	public void Show ()
	{
		this.gameObject.active = true;
		this.creator.willDestroy = false;
		if (UI_Standing.instance == null) {
			this.creator.createUI (this.transform, "UIPrefab/UI_Standing");
		}
		UI_Standing.instance.Show (this, renderCamera);
	}

	public void Hide ()
	{
		if (UI_Standing.instance != null) {
			UI_Standing.instance.Hide ();
		}
		if (this.creator.willDestroy)
		{
			this.creator.destroyUI();
		}
		this.gameObject.active = true;
	}
	
	public void EnableButtons()
	{
		if(UI_Standing.instance!=null)
		{
			UI_Standing.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if(UI_Standing.instance!=null)
		{
			UI_Standing.instance.DisableButtons();
		}
	}

	public bool IsShowing ()
	{
		if (UI_Standing.instance != null) {
			return UI_Standing.instance.IsShowing ();
		}
		return false;
	}
}
