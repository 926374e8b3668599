/*
 * Shows and hides the store screen. The first time Show runs, it creates the screen from the
 * UIPrefab/UI_Store prefab under this object, then passes it renderCameraLayer2. Hide and the
 * button toggles reach UI_Store.instance only when it exists, and IsShowing reports false when it
 * does not.
 */
using UnityEngine;

public class UI_Store_Creator : MonoInstance<UI_Store_Creator>, UIBase
{
	public Camera renderCameraLayer2;

	public UICreator creator= new UICreator();
	
	public void Show ()
	{
		this.gameObject.active = true;
		this.creator.willDestroy = false;
		if (UI_Store.instance == null) {
			this.creator.createUI (this.transform, "UIPrefab/UI_Store");
		}
		UI_Store.instance.Show (this, renderCameraLayer2);
	}

	public void Hide ()
	{
		if (UI_Store.instance != null) {
			UI_Store.instance.Hide ();
		}
		if (this.creator.willDestroy)
		{
			this.creator.destroyUI();
		}
		this.gameObject.active = true;
	}
	
	public void EnableButtons()
	{
		if(UI_Store.instance!=null)
		{
			UI_Store.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if(UI_Store.instance!=null)
		{
			UI_Store.instance.DisableButtons();
		}
	}

	public bool IsShowing ()
	{
		if (UI_Store.instance != null) {
			return UI_Store.instance.IsShowing ();
		}
		return false;
	}
}
