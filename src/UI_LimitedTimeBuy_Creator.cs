/*
 * Creates the offer pop-up from its prefab on first use and forwards each UIBase call to it, doing
 * nothing for the calls other than Show while it does not exist yet.
 */
using UnityEngine;

/// <summary>
/// Creates the limited-time offer pop-up on Show. It is shown over the main menu, which stays
/// where it is.
/// </summary>
public class UI_LimitedTimeBuy_Creator : MonoInstance<UI_LimitedTimeBuy_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_LimitedTimeBuy>.instance)
            creator.createUI(transform, "UIPrefab/UI_LimitedTimeBuy");

        // Each Show reaches the pop-up's own Show, which starts the offer clock on its first
        // showing ever and refreshes the time left.
        MonoInstance<UI_LimitedTimeBuy>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_LimitedTimeBuy>.instance)
            MonoInstance<UI_LimitedTimeBuy>.instance.Hide();

        // The pop-up object is destroyed only when willDestroy was set after Show cleared it;
        // otherwise it stays for reuse.
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_LimitedTimeBuy>.instance)
            MonoInstance<UI_LimitedTimeBuy>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_LimitedTimeBuy>.instance)
            MonoInstance<UI_LimitedTimeBuy>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_LimitedTimeBuy>.instance)
            return MonoInstance<UI_LimitedTimeBuy>.instance.IsShowing();

        return false;
    }
}
