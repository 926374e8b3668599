/*
 * Builds the choose-kits screen from the UIPrefab/UI_ChooseKits prefab under this object the first
 * time Show finds no instance, then forwards show, hide, button and visibility calls to that
 * singleton. Every call except Show checks for the instance first, so they do nothing before it is
 * built.
 */
using UnityEngine;

public class UI_ChooseKits_Creator : MonoInstance<UI_ChooseKits_Creator>, UIBase
{
    public UICreator creator = new UICreator();


    public void Show()
    {
        gameObject.active = true;
        // Show clears willDestroy, so Hide destroys the built UI only if the flag is set again
        // after the latest Show.
        creator.willDestroy = false;

        if (MonoInstance<UI_ChooseKits>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_ChooseKits");
        }
        // Assumes createUI leaves an instance in place, and hands this creator to the screen.
        MonoInstance<UI_ChooseKits>.instance.Show(this);
    }

    public void Hide()
    {
        // The Android feature view is hidden on every Hide, whether or not the screen was ever
        // built.
        AndroidUnityInteract.hideFeatureView();

        if (MonoInstance<UI_ChooseKits>.instance != null)
        {
            MonoInstance<UI_ChooseKits>.instance.Hide();
        }

        if (creator.willDestroy == true)
        {
            creator.destroyUI();
        }

        gameObject.active = true;
    }

    public void EnableButtons()
    {
        if (MonoInstance<UI_ChooseKits>.instance != null)
        {
            MonoInstance<UI_ChooseKits>.instance.EnableButtons();
        }
    }

    public void DisableButtons()
    {
        if (MonoInstance<UI_ChooseKits>.instance != null)
        {
            MonoInstance<UI_ChooseKits>.instance.DisableButtons();
        }
    }

    public bool IsShowing()
    {
        if (MonoInstance<UI_ChooseKits>.instance != null)
        {
            return MonoInstance<UI_ChooseKits>.instance.IsShowing();
        }
        return false;
    }
}
