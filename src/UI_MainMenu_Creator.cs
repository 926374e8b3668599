using UnityEngine;

/// <summary>
/// Creates the main menu on Show and forwards calls to it. EnableButtons also comes from the
/// exit dialog and the prompt window that sit over the menu.
/// </summary>
public class UI_MainMenu_Creator : MonoInstance<UI_MainMenu_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_MainMenu>.instance)
            creator.createUI(transform, "UIPrefab/UI_MainMenu");

        MonoInstance<UI_MainMenu>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_MainMenu>.instance)
            MonoInstance<UI_MainMenu>.instance.Hide();

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_MainMenu>.instance)
            MonoInstance<UI_MainMenu>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_MainMenu>.instance)
            MonoInstance<UI_MainMenu>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_MainMenu>.instance)
            return MonoInstance<UI_MainMenu>.instance.IsShowing();

        return false;
    }
}
