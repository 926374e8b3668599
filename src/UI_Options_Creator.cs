/*
 * Wraps the options screen. Show instantiates the UI_Options prefab under this object when no
 * instance exists and forwards to its Show. Hide and the button and status methods forward only
 * when an instance exists. Hide destroys the created UI only if creator.willDestroy is set, a flag
 * that Show clears.
 */
using UnityEngine;
public class UI_Options_Creator : MonoInstance<UI_Options_Creator>, UIBase
{
    public UICreator creator = new UICreator();
   
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (UI_Options.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_Options");
		}
		UI_Options.instance.Show(this);
	}
	
	public void Hide()
	{
		if (UI_Options.instance != null)
		{
			UI_Options.instance.Hide();
		}
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
        this.gameObject.active = true;
	}
	
	public void EnableButtons ()
	{
		if (UI_Options.instance != null)
		{
			UI_Options.instance.EnableButtons();
		}
	}
	
	public void DisableButtons ()
	{
		if (UI_Options.instance != null)
		{
			UI_Options.instance.DisableButtons();
		}
	}
	
	public bool IsShowing ()
	{
		if (UI_Options.instance != null)
		{
			return UI_Options.instance.IsShowing();
		}
		return false;
	}
}
