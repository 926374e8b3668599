/*
 * Loads the full-time screen from its prefab the first time it is shown, then passes Show, Hide,
 * the button state and IsShowing on to that UI_GameOver instance. Calls made before the screen
 * exists do nothing, and IsShowing then gives false.
 */
using UnityEngine;

/// <summary>
/// Creates the full-time result screen on Show and forwards calls to it.
/// </summary>
public class UI_GameOver_Creator : MonoInstance<UI_GameOver_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        // Hide destroys the screen only if willDestroy has been set true since this Show;
        // otherwise the instance stays for the next Show.
        creator.willDestroy = false;

        if (null == MonoInstance<UI_GameOver>.instance)
            creator.createUI(transform, "UIPrefab/UI_GameOver");

        MonoInstance<UI_GameOver>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_GameOver>.instance)
            MonoInstance<UI_GameOver>.instance.Hide();

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_GameOver>.instance)
            MonoInstance<UI_GameOver>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_GameOver>.instance)
            MonoInstance<UI_GameOver>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_GameOver>.instance)
            return MonoInstance<UI_GameOver>.instance.IsShowing();

        return false;
    }
}
