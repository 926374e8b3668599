using UnityEngine;

/// <summary>
/// Creates the earnings screen on Show. The manager shows it without a button pass, so it comes
/// up enabled; the rate prompt re-enables it through EnableButtons.
/// </summary>
public class UI_GameOver_ShowCoins_Creator : MonoInstance<UI_GameOver_ShowCoins_Creator>, UIBase
{
    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (null == MonoInstance<UI_GameOver_ShowCoins>.instance)
            creator.createUI(transform, "UIPrefab/UI_GameOver_ShowCoins");

        MonoInstance<UI_GameOver_ShowCoins>.instance.Show(this);
    }

    public void Hide()
    {
        if (null != MonoInstance<UI_GameOver_ShowCoins>.instance)
            MonoInstance<UI_GameOver_ShowCoins>.instance.Hide();

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = false;
    }

    public void EnableButtons()
    {
        if (null != MonoInstance<UI_GameOver_ShowCoins>.instance)
            MonoInstance<UI_GameOver_ShowCoins>.instance.EnableButtons();
    }
    public void DisableButtons()
    {
        if (null != MonoInstance<UI_GameOver_ShowCoins>.instance)
            MonoInstance<UI_GameOver_ShowCoins>.instance.DisableButtons();
    }
    public bool IsShowing()
    {
        if (null != MonoInstance<UI_GameOver_ShowCoins>.instance)
            return MonoInstance<UI_GameOver_ShowCoins>.instance.IsShowing();

        return false;
    }
}
