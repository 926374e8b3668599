/*
 * Drives the league standings screen: it fills the standings list, polls one back control that
 * returns to the career screen, and exposes the shared enable and disable gate.
 */
using UnityEngine;

public class UI_Standing : MonoInstance<UI_Standing>, UIBase
{
    public UI_StandingItemList uiStandingItemList;
    public MyButton bt_Back;
    public UI_Standing_MIRIZO uiStandingMIRIZO;
	bool bt_Enable = true;
    public void Show(UI_Standing_Creator _uiParent, Camera renderCamera)
    {
        // Passes itself and the camera so the list can build its rows for that view.
        uiStandingItemList.Show(this, renderCamera);
        if(AndroidUnityInteract.IsTVModeGame)
        {
            uiStandingMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiStandingMIRIZO.SetGameobjectActive(false);
        }
    }

    void Update()
    {
        // When disabled, Update returns here, so neither the back button nor Escape is handled.
        if (!bt_Enable)
        {
            return;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiStandingMIRIZO.MyUpdate();
        }
        // Back and Escape both lead to the career screen through UI_Manage.
        if (bt_Back.isClick || (Input.GetKeyDown(KeyCode.Escape)))
        {
            bt_Back.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIStanding , UI_Manage_Message.UMM_Show_UICareer);
        }
    }


    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }
    public void EnableButtons()
    {
        bt_Enable = true;
        bt_Back.buttonState = ButtonState.Normal;
    }
    public void DisableButtons()
    {
        bt_Enable = false;
        bt_Back.buttonState = ButtonState.Disable;
    }
    public bool IsShowing()
    {
        return gameObject.active;
    }
}
