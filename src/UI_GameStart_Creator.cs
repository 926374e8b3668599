/*
 * Instantiates the kick-off screen under this object on first use and relays the UIBase calls to
 * it, guarding each relay but Show against a screen not yet created.
 */
using UnityEngine;

/// <summary>
/// Creates the kick-off screen on Show and forwards calls to it.
/// </summary>
public class UI_GameStart_Creator : MonoInstance<UI_GameStart_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        // After the first creation the existing screen is reused, so its Show runs again and sets
        // the team names and stops the clock anew.
        if (null == MonoInstance<UI_GameStart>.instance)
            creator.createUI(transform, "UIPrefab/UI_GameStart");

        MonoInstance<UI_GameStart>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_GameStart>.instance)
            MonoInstance<UI_GameStart>.instance.Hide();

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_GameStart>.instance)
            MonoInstance<UI_GameStart>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_GameStart>.instance)
            MonoInstance<UI_GameStart>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        // Before the first Show no screen exists, so this reports not showing, and the Enable and
        // Disable calls above do nothing.
        if (null != MonoInstance<UI_GameStart>.instance)
            return MonoInstance<UI_GameStart>.instance.IsShowing();

        return false;
    }
}
