/*
 * Builds the pause screen from its prefab the first time it is needed, then reuses it, and passes
 * show, hide, button and visibility calls through to it while keeping its own object's active flag
 * in step.
 */
using UnityEngine;

/// <summary>
/// Creates the pause screen on Show. The playing overlay calls Show directly, with no button
/// pass, so the screen comes up enabled.
/// </summary>
public class UI_GamePause_Creator : MonoInstance<UI_GamePause_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_GamePause>.instance)
            creator.createUI(transform, "UIPrefab/UI_GamePause");

        // The screen must be registered as the instance once createUI returns, since this call has
        // no null check.
        MonoInstance<UI_GamePause>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_GamePause>.instance)
            MonoInstance<UI_GamePause>.instance.Hide();

        // Show clears willDestroy, so the screen is destroyed here only if the flag was set true
        // after that; otherwise it is kept for the next Show.
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_GamePause>.instance)
            MonoInstance<UI_GamePause>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_GamePause>.instance)
            MonoInstance<UI_GamePause>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_GamePause>.instance)
            return MonoInstance<UI_GamePause>.instance.IsShowing();

        return false;
    }
}
