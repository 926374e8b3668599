/*
 * Creates the UI_MySquad panel from its prefab path on the first Show, then forwards hiding,
 * button enabling and showing queries to it. Each forwarder checks for null, so a call made before
 * the panel exists does nothing or returns false.
 */
using UnityEngine;

public class UI_MySquad_Creator : MonoInstance<UI_MySquad_Creator>, UIBase
{
	public Camera renderCamera;
	
	public UICreator creator = new UICreator();
	
	public UI_MySquad_Creator ()
	{
	}
	
	public void Show()
	{
		gameObject.active = true;
		// willDestroy is reset on every Show, so Hide destroys the created UI only if something
		// sets the flag in between.
		creator.willDestroy = false;
		if (MonoInstance<UI_MySquad>.instance == null)
			creator.createUI(this.transform, "UIPrefab/UI_MySquad");
		MonoInstance<UI_MySquad>.instance.Show(this, renderCamera);
	}

	public void Hide()
	{
		if (MonoInstance<UI_MySquad>.instance != null)
		{
			MonoInstance<UI_MySquad>.instance.Hide();
		}
		if (creator.willDestroy)
			creator.destroyUI();
		
		gameObject.active = true;
	}
	
	public void EnableButtons()
	{
		if (MonoInstance<UI_MySquad>.instance != null)
		{
			MonoInstance<UI_MySquad>.instance.EnableButtons();
		}
	}
	
	public void DisableButtons()
	{
		if (MonoInstance<UI_MySquad>.instance != null)
		{
			MonoInstance<UI_MySquad>.instance.DisableButtons();
		}
	}
	
	public bool IsShowing()
	{
		if( MonoInstance<UI_MySquad>.instance != null)
			return MonoInstance<UI_MySquad>.instance.IsShowing();
		else return false;
	}
}
