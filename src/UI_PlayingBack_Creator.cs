/*
 * Wraps the replay overlay. Show activates this object, instantiates the UI_PlayingBack prefab
 * under it when no instance exists, and forwards Show. Hide hides the instance, destroys it only
 * when creator.willDestroy was set after Show cleared it, and deactivates this object. The other
 * methods forward when an instance exists; otherwise they do nothing or return false.
 */
using UnityEngine;
public class UI_PlayingBack_Creator : MonoInstance<UI_PlayingBack_Creator>, UIBase
{
	
	public UICreator creator = new UICreator();
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (UI_PlayingBack.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_PlayingBack");
		}
		UI_PlayingBack.instance.Show(this);
	}
	
	public void Hide()
	{
		if (UI_PlayingBack.instance != null)
		{
			UI_PlayingBack.instance.Hide();
		}
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
        this.gameObject.active = false;
	}
	
	public void EnableButtons ()
	{
		if (UI_PlayingBack.instance != null)
		{
			UI_PlayingBack.instance.EnableButtons();
		}
	}
	
	public void DisableButtons ()
	{
		if (UI_PlayingBack.instance != null)
		{
			UI_PlayingBack.instance.DisableButtons();
		}
	}
	
	public bool IsShowing ()
	{
		if (UI_PlayingBack.instance != null)
		{
			return UI_PlayingBack.instance.IsShowing();
		}
		return false;
	}
}
