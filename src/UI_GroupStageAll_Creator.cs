/*
 * Controls the UI_GroupStageAll view: Show asks UICreator to load the prefab under this transform
 * only when no instance exists, then forwards Show(this). Hide, the button calls and IsShowing
 * forward only when an instance exists. Hide destroys the view only if willDestroy is true, which
 * Show resets.
 */
using UnityEngine;

public class UI_GroupStageAll_Creator : MonoInstance<UI_GroupStageAll_Creator>, UIBase {
	public UICreator creator = new UICreator();
	
	public void Show()
	{
		gameObject.active = true;
		creator.willDestroy = false;
		if (MonoInstance<UI_GroupStageAll>.instance == null)
		{
			creator.createUI(transform, "UIPrefab/UI_GroupStageAll");
		}
		
	
		UI_GroupStageAll.instance.Show(this);
	}
	
	public void Hide(){
		if (MonoInstance<UI_GroupStageAll>.instance != null)
		{
			UI_GroupStageAll.instance.Hide();
		}
		
		
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		
		
		gameObject.active = true;
	}
	
	public void EnableButtons()
	{
		if (MonoInstance<UI_GroupStageAll>.instance != null)
		{
			UI_GroupStageAll.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if (MonoInstance<UI_GroupStageAll>.instance != null)
		{
			UI_GroupStageAll.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if (MonoInstance<UI_GroupStageAll>.instance != null)
		{
			return UI_GroupStageAll.instance.IsShowing();
		}
		return false;
	}
}
