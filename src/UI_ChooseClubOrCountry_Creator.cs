/*
 * Opens and closes the club-or-country chooser panel. Show activates this holder, builds the panel
 * from its prefab when no instance exists yet, then forwards the choice and the render camera. The
 * remaining calls forward to the panel only when an instance exists, so they do nothing before the
 * first Show.
 */
using UnityEngine;

public class UI_ChooseClubOrCountry_Creator : MonoInstance<UI_ChooseClubOrCountry_Creator>,UIBase{
    public Camera renderCam;
    public UICreator creator=new UICreator();
    public void Show(ChooseClubOrConutry chooseWhitch){
        gameObject.active=true;
        creator.willDestroy=false;
        if(MonoInstance<UI_ChooseClubOrCountry>.instance==null){
            creator.createUI(transform,"UIPrefab/UI_ChooseClubOrCountry");
        }
        MonoInstance<UI_ChooseClubOrCountry>.instance.Show(this,chooseWhitch,renderCam);
    }
    public void Hide(){
        if(MonoInstance<UI_ChooseClubOrCountry>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry>.instance.Hide();
        }
        // The panel is destroyed only if willDestroy was set to true after Show cleared it.
        if(creator.willDestroy){
            creator.destroyUI();
        }
        gameObject.active=true;
    }
    public void EnableButtons(){
        if(MonoInstance<UI_ChooseClubOrCountry>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry>.instance.EnableButtons();
        }
    }
    public void DisableButtons(){
        if(MonoInstance<UI_ChooseClubOrCountry>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry>.instance.DisableButtons();
        }
    }
    public bool IsShowing(){
        if(MonoInstance<UI_ChooseClubOrCountry>.instance!=null){
            return MonoInstance<UI_ChooseClubOrCountry>.instance.IsShowing();
        }
        return false;
    }
}
