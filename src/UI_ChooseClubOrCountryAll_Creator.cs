/*
 * Holds the whole-list screen as a singleton under this object. Show activates this object,
 * creates the prefab here when no instance exists, then forwards the mode. The other methods
 * forward to the instance when one exists, and IsShowing returns false when none does.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryAll_Creator : MonoInstance<UI_ChooseClubOrCountryAll_Creator> ,UIBase{
	
	public UICreator creator = new UICreator();
	
	public void Show(ChooseClubOrConutry chooseWhitch){
		gameObject.active = true;
		// Cleared on each show, so Hide keeps the created UI unless the flag is set again in
		// between.
		creator.willDestroy = false;
		
		if(MonoInstance<UI_ChooseClubOrCountryAll>.instance == null)
		{
			creator.createUI(this.transform,"UIPrefab/UI_ChooseClubOrCountryAll");
		}
		
		MonoInstance<UI_ChooseClubOrCountryAll>.instance.Show(this,chooseWhitch);
	}
	
	public void Hide(){
		if(MonoInstance<UI_ChooseClubOrCountryAll>.instance != null){
			MonoInstance<UI_ChooseClubOrCountryAll>.instance.Hide();
		}
		
		if(creator.willDestroy){
			creator.destroyUI();
		}
		
		gameObject.active = true;
	}
	
	public void EnableButtons(){
		if(MonoInstance<UI_ChooseClubOrCountryAll>.instance != null){
			MonoInstance<UI_ChooseClubOrCountryAll>.instance.EnableButtons();
		}
	}
	
	public void DisableButtons(){
		if(MonoInstance<UI_ChooseClubOrCountryAll>.instance != null){
			MonoInstance<UI_ChooseClubOrCountryAll>.instance.DisableButtons();
		}
	}
	
	public bool IsShowing(){
		if(MonoInstance<UI_ChooseClubOrCountryAll>.instance != null){
			return MonoInstance<UI_ChooseClubOrCountryAll>.instance.IsShowing();
		}else{
			return false;
		}
	}
}
