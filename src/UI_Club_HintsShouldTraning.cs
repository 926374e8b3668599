/*
 * Holds a hint dialog and the creator that builds it from the UIPrefab/UI_Club_HintsShouldTraning
 * prefab on first Show. The creator forwards the UIBase calls to the dialog only when it exists.
 * While enabled, the dialog polls three buttons each frame. Cancel or Escape returns to the career
 * screen, Store opens the store on its Training window, and Transfer opens transfers. Each does
 * this by asking UI_Manage to hide this dialog and show the target.
 */
using UnityEngine;

public class UI_Club_HintsShouldTraning_Creator : MonoInstance<UI_Club_HintsShouldTraning_Creator>, UIBase
{
    public UICreator creator = new UICreator();


    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (MonoInstance<UI_Club_HintsShouldTraning>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_Club_HintsShouldTraning");
        }
        MonoInstance<UI_Club_HintsShouldTraning>.instance.Show();
    }

    public void Hide()
    {

        if (MonoInstance<UI_Club_HintsShouldTraning>.instance != null)
        {
            MonoInstance<UI_Club_HintsShouldTraning>.instance.Hide();
        }

        // Show clears willDestroy, so destruction here needs the flag set after the latest Show.
        if (creator.willDestroy == true)
        {
            creator.destroyUI();
        }

        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_Club_HintsShouldTraning>.instance != null)
        {
            MonoInstance<UI_Club_HintsShouldTraning>.instance.EnableButtons();
        }
    }

    public void DisableButtons()
    {
        if (MonoInstance<UI_Club_HintsShouldTraning>.instance != null)
        {
            MonoInstance<UI_Club_HintsShouldTraning>.instance.DisableButtons();
        }
    }

    public bool IsShowing()
    {
        if (MonoInstance<UI_Club_HintsShouldTraning>.instance != null)
        {
            return MonoInstance<UI_Club_HintsShouldTraning>.instance.IsShowing();
        }
        return false;
    }
}
public class UI_Club_HintsShouldTraning : MonoInstance<UI_Club_HintsShouldTraning>, UIBase
{
    /// <summary>
    /// Buttons are read through their isClick flags in Update rather than through callbacks.
    /// </summary>
    public MyButton bt_Cancel;

    public MyButton bt_Store;
    public MyButton bt_Transfer;
    public UI_ClubHintsShouldTraining_MIRIZO uiClubHintsShouldTrainingMIRIZO;

    /// <summary>
    /// Gate for all of Update: when false, clicks, Escape and TV navigation are all ignored.
    /// </summary>
    bool bt_Enable = true;

    /// <summary>
    /// In TV mode the MIRIZO object builds controller navigation between the buttons. Otherwise it is
    /// switched off.
    /// </summary>
    void Start()
    {
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiClubHintsShouldTrainingMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiClubHintsShouldTrainingMIRIZO.SetGameobjectActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!bt_Enable)
        { return; }

        if(AndroidUnityInteract.IsTVModeGame)
        {
            uiClubHintsShouldTrainingMIRIZO.MyUpdate();
        }

        if (bt_Cancel.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            // Clearing isClick consumes the click, so it is acted on only once.
            bt_Cancel.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Club_HintsShouldTraning,
                                                  UI_Manage_Message.UMM_Show_UICareer);
        }

        if (bt_Store.isClick)
        {
            bt_Store.isClick = false;

            // The statics are set before the message, so they already name the career caller and
            // the Training window when UI_Manage handles it.
            UI_Store.whichCall = WhichUIShowStore.UI_Career;
            UI_Store.currentWindow = StoreShowWhich.Training;

            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Club_HintsShouldTraning,
                                                  UI_Manage_Message.UMM_Show_Store);
        }

        if (bt_Transfer.isClick)
        {
            bt_Transfer.isClick = false;

            // Same order as the store branch: the caller is recorded first, then the switch is
            // requested.
            UI_Transfers.whitchCallMe = WhichCallTransfer.Career;

            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Club_HintsShouldTraning,
                                                  UI_Manage_Message.UMM_Show_Transfers);
        }

    }


    public void Show()
    {
    }

    public void Hide()
    {
    }

    public void EnableButtons()
    {
        bt_Enable = true;

        // Button states follow bt_Enable, so the buttons look disabled exactly when Update ignores
        // input.
        bt_Cancel.buttonState = ButtonState.Normal;
        bt_Store.buttonState = ButtonState.Normal;
        bt_Transfer.buttonState = ButtonState.Normal;

    }

    public void DisableButtons()
    {
        bt_Enable = false;

        bt_Cancel.buttonState = ButtonState.Disable;
        bt_Store.buttonState = ButtonState.Disable;
        bt_Transfer.buttonState = ButtonState.Disable;
    }

    public bool IsShowing()
    {
        return gameObject.active;
    }
}
