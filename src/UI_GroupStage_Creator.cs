/*
 * Loads the group table prefab under this object when the table is first shown and forwards later
 * calls to that single table, skipping them while none exists.
 */
using UnityEngine;

/// <summary>
/// Creates the World Cup group table on Show and forwards calls to it.
/// </summary>
public class UI_GroupStage_Creator : MonoInstance<UI_GroupStage_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_GroupStage>.instance)
            creator.createUI(transform, "UIPrefab/UI_GroupStage");

        // This uses the instance without a check, so createUI must have registered the new table
        // by now.
        MonoInstance<UI_GroupStage>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_GroupStage>.instance)
            MonoInstance<UI_GroupStage>.instance.Hide();

        // Hide reaches the table first, then destroys it only when willDestroy has been set since
        // the last Show, which cleared it.
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_GroupStage>.instance)
            MonoInstance<UI_GroupStage>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_GroupStage>.instance)
            MonoInstance<UI_GroupStage>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_GroupStage>.instance)
            return MonoInstance<UI_GroupStage>.instance.IsShowing();

        return false;
    }
}
