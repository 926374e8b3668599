/*
 * Wraps the in-match overlay. Show instantiates the UI_PlayingUI prefab when no instance exists
 * and forwards to it, and Hide hides the instance and destroys it if creator.willDestroy is set.
 * UpdateScore, SetShowAddTime and ShowPauseButton pass straight through. Each forwarding method
 * checks for a missing instance, so calls made before the overlay exists or after it is destroyed
 * do nothing.
 */
using UnityEngine;
public class UI_PlayingUI_Creator : MonoInstance<UI_PlayingUI_Creator>, UIBase
{
	
	public UICreator creator = new UICreator();
	public void Show()
	{
		gameObject.active = true;
		// The flag is cleared on each Show, so Hide destroys the UI only when a request was made
		// after showing.
		creator.willDestroy = false;
		if (UI_PlayingUI.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_PlayingUI");
		}
		UI_PlayingUI.instance.Show(this);
	}
	
	public void Hide()
	{
		if (UI_PlayingUI.instance != null)
		{
			UI_PlayingUI.instance.Hide();
		}
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		this.gameObject.active = false;
	}
	
	public void EnableButtons ()
	{
		if (UI_PlayingUI.instance != null)
		{
			UI_PlayingUI.instance.EnableButtons();
		}
	}
	
	public void DisableButtons ()
	{
		if (UI_PlayingUI.instance != null)
		{
			UI_PlayingUI.instance.DisableButtons();
		}
	}
	
	public bool IsShowing ()
	{
		if (UI_PlayingUI.instance != null)
		{
			return UI_PlayingUI.instance.IsShowing();
		}
		return false;
	}

    public void UpdateScore()
    {
        if (UI_PlayingUI.instance != null)
        {
            UI_PlayingUI.instance.UpdateScore();
        }
    }
    public void SetShowAddTime(bool showing)
    {
        if (UI_PlayingUI.instance != null)
        {
            UI_PlayingUI.instance.SetShowAddTime(showing);
        }
    }

    public void ShowPauseButton(bool showing)
    {
        if (UI_PlayingUI.instance != null)
        {
            UI_PlayingUI.instance.ShowPauseButton(showing);
        }
    }
}
