/*
 * Opens and closes the higher-level club-or-country panel. Show activates this holder,
 * instantiates the panel prefab if no instance exists yet, then passes itself, the choice and
 * renderCam to the panel's Show. The other methods forward to the panel only when an instance
 * exists, and IsShowing returns false otherwise.
 */
using UnityEngine;

public class UI_ChooseClubOrCountry_HighLevel_Creator : MonoInstance<UI_ChooseClubOrCountry_HighLevel_Creator>,UIBase{
    public Camera renderCam;
    public UICreator creator=new UICreator();
    public void Show(ChooseClubOrConutry chooseWhitch){
        gameObject.active=true;
        // Cleared on each Show, so Hide keeps the panel alive unless something sets willDestroy in
        // between.
        creator.willDestroy=false;
        if(MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance==null){
            creator.createUI(transform,"UIPrefab/UI_ChooseClubOrCountry_HighLevel");
        }
        MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance.Show(this,chooseWhitch,renderCam);
    }
    public void Hide(){
        if(MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance.Hide();
        }
        if(creator.willDestroy){
            creator.destroyUI();
        }
        gameObject.active=true;
    }
    public void EnableButtons(){
        if(MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance.EnableButtons();
        }
    }
    public void DisableButtons(){
        if(MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance!=null){
            MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance.DisableButtons();
        }
    }
    public bool IsShowing(){
        if(MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance!=null){
            return MonoInstance<UI_ChooseClubOrCountry_HighLevel>.instance.IsShowing();
        }
        return false;
    }
}
