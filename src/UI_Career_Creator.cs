/*
 * Wraps the career screen for UI_Manage. It creates the UI_Career prefab under this transform on
 * the first Show and forwards Show, Hide, button and visibility calls to the UI_Career instance,
 * doing nothing or answering false when none exists.
 */
using UnityEngine;

public class UI_Career_Creator : MonoInstance<UI_Career_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        // Reset on each Show, so Hide keeps the created UI unless willDestroy is set again in
        // between.
        creator.willDestroy = false;

        if (null == MonoInstance<UI_Career>.instance)
            creator.createUI(transform, "UIPrefab/UI_Career");

        MonoInstance<UI_Career>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_Career>.instance)
            MonoInstance<UI_Career>.instance.Hide();

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_Career>.instance)
            MonoInstance<UI_Career>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_Career>.instance)
            MonoInstance<UI_Career>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_Career>.instance)
            return MonoInstance<UI_Career>.instance.IsShowing();

        return false;
    }
}
