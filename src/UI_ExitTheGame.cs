/*
 * Runs the exit-confirmation dialog. It has two layouts, chosen by whether AndroidUnityInteract
 * reports its small full-screen view as showing. show activates the dialog, requests that view
 * when it is ready, picks the layout through SetCurrentState and enables all six buttons. Each
 * frame, Update handles only the current layout's buttons. More Games calls showMoreGames, Yes
 * disables the buttons and quits after a short delay, and No or Escape hides the dialog. Otherwise
 * Update switches layout whenever the small view appears or disappears. hide returns input to the
 * main menu.
 */
using UnityEngine;
using System.Collections;


public class UI_ExitTheGame : MonoBehaviour
{
    public UI_ExitGame_MIRIZO uiExitGameMIRIZO;

    enum ShowingState
    {
        ShowingSmallExit, NotShowingSmallExit
    }

    /// <summary>
    /// Holds ShowingSmallExit, the enum's first value, until show sets it.
    /// </summary>
    ShowingState currentShowingState;


    public GameObject ShowingSmallExit, NotShowingSmallExit;
    public MyButton btMoreGame_Showing, btYes_Showing, btNo_Showing;
    public MyButton btMoreGame_NotShowing, btYes_NotShowing, btNo_NotShowing;
    public GUITexture[] NotShowingSmallExitGUI;
    public GUITexture[] ShowingSmallExitGUI;


    void Update()
    {
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiExitGameMIRIZO.MyUpdate();
        }

        switch (currentShowingState)
        {
            case ShowingState.NotShowingSmallExit:

                if (btMoreGame_NotShowing.isClick == true)
                {
                    btMoreGame_NotShowing.isClick = false;
                    AndroidUnityInteract.showMoreGames();//show moreapp
                }

                if (btYes_NotShowing.isClick == true)
                {
                    // Buttons are set to Disable before the quit is scheduled, and the return
                    // skips the layout check for this frame.
                    SetButtonEnable(false);
                    btYes_NotShowing.isClick = false;
                    StartCoroutine(EquitGame());
                    return;
                }
                if (btNo_NotShowing.isClick == true || Input.GetKeyDown(KeyCode.Escape))
                {
                    btNo_NotShowing.isClick = false;
                    // back to the main Menu
                    hide();
                    return;
                }

                // Polled every frame, so the dialog switches layout if the small view appears
                // after show.
                if (AndroidUnityInteract.isFullScreenSmallShowing() == true)
                {
                    SetCurrentState(ShowingState.ShowingSmallExit);
                }
                break;
            case ShowingState.ShowingSmallExit:

                if (btMoreGame_Showing.isClick == true)
                {
                    btMoreGame_Showing.isClick = false;
                    AndroidUnityInteract.showMoreGames();
                }

                if (btYes_Showing.isClick == true)
                {
                    SetButtonEnable(false);
                    btYes_Showing.isClick = false;
                    StartCoroutine(EquitGame());
                    return;
                }
                if (btNo_Showing.isClick == true || Input.GetKeyDown(KeyCode.Escape))
                {
                    btNo_Showing.isClick = false;
                    hide();
                    return;
                }

                if (AndroidUnityInteract.isFullScreenSmallShowing() == false)
                {
                    SetCurrentState(ShowingState.NotShowingSmallExit);
                }
                break;
        }
    }

    IEnumerator EquitGame()
    {

        // The delay is in scaled time and starts from the Yes click.
        yield return new WaitForSeconds(0.1f);

        Application.Quit();
    }

    void SetCurrentState(ShowingState CurrentState)
    {
        currentShowingState = CurrentState;
        switch (currentShowingState)
        {
            case ShowingState.NotShowingSmallExit:
                ShowingSmallExit.SetActiveRecursively(false);
                NotShowingSmallExit.SetActiveRecursively(true);
                // Each texture of the layout replays its appear animation every time this layout
                // is entered.
                for (int i = 0; i < NotShowingSmallExitGUI.Length; i++)
                {
                    NotShowingSmallExitGUI[i].animation.Play("UI_TextureAppear");
                }
                if (AndroidUnityInteract.IsTVModeGame)
                {
                    uiExitGameMIRIZO.ShowingSmallScreen(false);
                }
                break;
            case ShowingState.ShowingSmallExit:
                ShowingSmallExit.SetActiveRecursively(true);
                NotShowingSmallExit.SetActiveRecursively(false);
                for (int i = 0; i < ShowingSmallExitGUI.Length; i++)
                {
                    ShowingSmallExitGUI[i].animation.Play("UI_TextureAppear");
                }
                if (AndroidUnityInteract.IsTVModeGame)
                {
                    uiExitGameMIRIZO.ShowingSmallScreen(true);
                }
                break;
        }
    }

    public void show()
    {
        gameObject.SetActiveRecursively(true);
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiExitGameMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiExitGameMIRIZO.gameObject.SetActiveRecursively(false);
        }
        // If the small view is ready, it is requested and its layout used at once. Update switches
        // back if the view is later reported as not showing.
        if (AndroidUnityInteract.isFullScreenSmallReady() == true)
        {
            AndroidUnityInteract.showFullScreenSmallExit();
            SetCurrentState(ShowingState.ShowingSmallExit);
        }
        else
        {
            SetCurrentState(ShowingState.NotShowingSmallExit);
        }
        SetButtonEnable(true);

    }

    public void SetButtonEnable(bool enable)
    {
        if (enable == true)
        {
            btMoreGame_Showing.buttonState = ButtonState.Normal;
            btYes_Showing.buttonState = ButtonState.Normal;
            btNo_Showing.buttonState = ButtonState.Normal;

            btMoreGame_NotShowing.buttonState = ButtonState.Normal;
            btYes_NotShowing.buttonState = ButtonState.Normal;
            btNo_NotShowing.buttonState = ButtonState.Normal;
        }
        else
        {
            btMoreGame_Showing.buttonState = ButtonState.Disable;
            btYes_Showing.buttonState = ButtonState.Disable;
            btNo_Showing.buttonState = ButtonState.Disable;

            btMoreGame_NotShowing.buttonState = ButtonState.Disable;
            btYes_NotShowing.buttonState = ButtonState.Disable;
            btNo_NotShowing.buttonState = ButtonState.Disable;
        }
    }

    public void hide()
    {
        SetButtonEnable(false);
        gameObject.SetActiveRecursively(false);
        // Closing hands input back to the main menu by re-enabling its buttons.
        UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();

        AndroidUnityInteract.hideFullScreenSmall();
    }

}
