/*
 * A singleton wrapper that forwards show, hide, button and visibility calls to the UI_Fixture
 * singleton, guarding each call with a null check except in Show.
 */
using UnityEngine;

public class UI_Fixture_Creator : MonoInstance<UI_Fixture_Creator>,UIBase
{
    public UICreator creator = new UICreator();

    public void Show ()
    {
        gameObject.active = true;
        creator.willDestroy = false;
        if (UI_Fixture.instance == null) {
            // Creating the prefab only when no instance exists means repeated Show calls reuse the
            // same UI. The unguarded call below depends on an instance existing after createUI.
            creator.createUI(transform, "UIPrefab/UI_Fixture");
        }

        UI_Fixture.instance.Show (this);

    }

    public void Hide ()
    {
        if (UI_Fixture.instance != null) {
            UI_Fixture.instance.Hide ();
        }
        // Show clears willDestroy, so the UI is destroyed here only if other code set the flag
        // after Show.
        if (creator.willDestroy) {
            creator.destroyUI();
        }
        gameObject.active = true;
    }

    public void EnableButtons ()
    {
        if (UI_Fixture.instance != null) {
            UI_Fixture.instance.EnableButtons ();
        }
    }

    public void DisableButtons ()
    {
        if (UI_Fixture.instance != null) {
            UI_Fixture.instance.DisableButtons ();
        }
    }

    public bool IsShowing ()
    {
        if (UI_Fixture.instance != null) {
            return UI_Fixture.instance.IsShowing ();
        }
        return false;
    }




}
