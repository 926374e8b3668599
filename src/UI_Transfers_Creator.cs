/*
 * Manages the transfer screen's lifetime. On first Show it builds UI_Transfers from its prefab
 * under this transform and passes the render camera on. The other methods forward to that instance
 * only when it exists, and Hide destroys it only when the creator is flagged to.
 */
using UnityEngine;

public class UI_Transfers_Creator : MonoInstance<UI_Transfers_Creator>,UIBase
{
    /**
     *相机，对于只有上下关系的UI，只要求得出前一个ui 的renderCam，就可以使用注入方式
     *从而得到renderCam，否则则需要使用创建方式得到renderCam
     */
    public Camera renderCamera;

    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        // Cleared on every Show, so the screen is kept unless something sets the flag again before
        // Hide.
        creator.willDestroy = false;

        if (MonoInstance<UI_Transfers>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_Transfers");
        }
        MonoInstance<UI_Transfers>.instance.Show(this, renderCamera);
    }

    public void Hide()
    {
        if (MonoInstance<UI_Transfers>.instance != null)
        {
            MonoInstance<UI_Transfers>.instance.Hide();
        }

        if (creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_Transfers>.instance != null)
        {
            MonoInstance<UI_Transfers>.instance.EnableButtons();
        }
    }

    public void DisableButtons()
    {
        if (MonoInstance<UI_Transfers>.instance != null)
        {
            MonoInstance<UI_Transfers>.instance.DisableButtons();
        }
    }

    public bool IsShowing ()
    {
        if (MonoInstance<UI_Transfers>.instance != null)
            return MonoInstance<UI_Transfers>.instance.IsShowing();
        return false;
    }
}
