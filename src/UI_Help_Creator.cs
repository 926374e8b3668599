/*
 * Keeps one help screen instantiated from its prefab under this object and routes show, hide,
 * button and visibility calls to it.
 */
using UnityEngine;

/// <summary>
/// Creates the help screen on Show and forwards calls to it.
/// </summary>
public class UI_Help_Creator : MonoInstance<UI_Help_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        // The prefab is loaded only while no help screen exists; later Shows reuse it, and its
        // Show sets up remote navigation again each time.
        if (null == MonoInstance<UI_Help>.instance)
            creator.createUI(transform, "UIPrefab/UI_Help");

        MonoInstance<UI_Help>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_Help>.instance)
            MonoInstance<UI_Help>.instance.Hide();

        // The help screen is destroyed only if willDestroy became true after Show reset it; it is
        // hidden first either way.
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_Help>.instance)
            MonoInstance<UI_Help>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_Help>.instance)
            MonoInstance<UI_Help>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_Help>.instance)
            return MonoInstance<UI_Help>.instance.IsShowing();

        return false;
    }
}
