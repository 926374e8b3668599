/*
 * Instantiates the login award pop-up on first need and passes calls to that one instance, with
 * each relay other than Show skipping a pop-up not yet made.
 */
using UnityEngine;

/// <summary>
/// Creates the daily login award pop-up on Show. It is shown over the main menu, which stays
/// where it is.
/// </summary>
public class UI_LoginAward_Creator : MonoInstance<UI_LoginAward_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_LoginAward>.instance)
            creator.createUI(transform, "UIPrefab/UI_LoginAward");

        // The pop-up's Show reads the stored run of login days each time, so a reused pop-up still
        // shows the current day count and coins.
        MonoInstance<UI_LoginAward>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_LoginAward>.instance)
            MonoInstance<UI_LoginAward>.instance.Hide();

        // Destruction happens only if willDestroy was set true after Show reset it; the pop-up has
        // already been hidden above.
        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_LoginAward>.instance)
            MonoInstance<UI_LoginAward>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_LoginAward>.instance)
            MonoInstance<UI_LoginAward>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        // False before any Show, since no pop-up exists then.
        if (null != MonoInstance<UI_LoginAward>.instance)
            return MonoInstance<UI_LoginAward>.instance.IsShowing();

        return false;
    }
}
