/*
 * Wraps UI_Tutorial: Show instantiates the tutorial prefab under this object when no instance
 * exists, and the other calls pass through only when one does.
 */
using UnityEngine;

public class UI_Tutorial_Creator : MonoInstance<UI_Tutorial_Creator>, UIBase {
	
	public UICreator creator = new UICreator();
	
	public void Show () {
		gameObject.active=true;
		// Cleared on each Show, so Hide destroys the created UI only if willDestroy is set true in
		// between.
		creator.willDestroy=false;
		if (UI_Tutorial.instance==null)
		{
		    	creator.createUI(transform, "UIPrefab/UI_Tutorial");
		}
        	UI_Tutorial.instance.Show();
	}
	
	public void Hide () {
		if (UI_Tutorial.instance!=null)
        	UI_Tutorial.instance.Hide();
		if (creator.willDestroy)
		{
			creator.destroyUI();
		}
		gameObject.active=true;
	}
	
	public void EnableButtons () {
		if (UI_Tutorial.instance!=null)
        	UI_Tutorial.instance.EnableButtons();
	}

	public void DisableButtons () {
		if (UI_Tutorial.instance!=null)
        	UI_Tutorial.instance.DisableButtons();
	}	
	
	public bool IsShowing () {
		if (UI_Tutorial.instance!=null)
	        	return UI_Tutorial.instance.IsShowing();
		return false;
	}
}
