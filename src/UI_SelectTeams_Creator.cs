/*
 * Owns the lifetime of the team selection screen: it creates the prefab on demand and forwards
 * every UIBase call to the single UI_SelectTeams instance.
 */
using UnityEngine;

public class UI_SelectTeams_Creator : MonoInstance<UI_SelectTeams_Creator>, UIBase
{
    public UICreator creator = new UICreator();
    public Camera renderCamera;
	
    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;
        // The prefab is created only when no instance exists yet. The Show call below expects
        // createUI to have produced that instance.
        if (MonoInstance<UI_SelectTeams>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_SelectTeams");
        }

        MonoInstance<UI_SelectTeams>.instance.Show(this);
    }

    public void Hide()
    {
        if (MonoInstance<UI_SelectTeams>.instance != null)
        {
            MonoInstance<UI_SelectTeams>.instance.Hide();
        }
        
        // Show clears willDestroy, so the instance is destroyed here only if the flag was set
        // after that. The creator object itself stays active either way.
        if(creator.willDestroy)
        {
            creator.destroyUI();
        }
        gameObject.active = true;
    }
    public void EnableButtons()
    {
        if (MonoInstance<UI_SelectTeams>.instance != null)
        {
            MonoInstance<UI_SelectTeams>.instance.EnableButtons();
        }
    }
    public void DisableButtons()
    {
        if (MonoInstance<UI_SelectTeams>.instance != null)
        {
            MonoInstance<UI_SelectTeams>.instance.DisableButtons();
        }
    }
    /// <summary>
    /// Reports false when no instance exists, rather than failing.
    /// </summary>
    public bool IsShowing()
    {
        if (MonoInstance<UI_SelectTeams>.instance != null)
        {
           return  MonoInstance<UI_SelectTeams>.instance.IsShowing();
        }
        
        return false;
    }
}
