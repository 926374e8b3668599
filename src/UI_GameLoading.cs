/*
 * Plays a loading overlay as a state machine. Show fades the background in, then the Showing state
 * waits for the clip to end, moves to Waiting and asks UI_Manage to hide and load. Waiting stays
 * idle until Hide runs. After the fade-out ends, SetHide turns the overlay off and UI_Manage
 * re-enables its UI.
 */
using UnityEngine;



public class UI_GameLoading : MonoBehaviour
{
    public GameLoadingState gameLoadingState;
    public GUITexture LoadingBackground;
    public FlexibleRealTimeController timeRegulator = new FlexibleRealTimeController();
    
    
    public void Start() {
        Show();
    }

    void Update()
    {
        switch (gameLoadingState) {
            case GameLoadingState.Showing:
                // IsTimeEnd is measured against the period set in Show, so the state changes when
                // the appear animation finishes.
                if (timeRegulator.IsTimeEnd()) {
                    gameLoadingState = GameLoadingState.Waiting;
                    SetShowing();
                    // The state moves to Waiting before this call, so the hide-and-load request is
                    // made only once.
                    UI_Manage.GetInstance().HideAndLoadUI();
                }
                break;
            case GameLoadingState.Waiting:
                break;
            case GameLoadingState.Hiding:
                // After SetHide the state stays Hiding, but the object is inactive, so this branch
                // no longer runs.
                if (timeRegulator.IsTimeEnd()) {
                    SetHide();
                    UI_Manage.GetInstance().EnableShowUI();
                }
                break;
        }
        
    }

    public void Show()
    {
        gameObject.SetActiveRecursively(true);
        float speed = 0.5f;
        // Playback at half speed makes the clip last length / 0.5. A 1 s clip gives a 2 s period.
        timeRegulator.ResetPeriodTime(LoadingBackground.animation["UI_TextureAppear"].length/speed);
        // Alpha starts at 0 so the appear animation fades in from invisible. SetShowing later
        // fixes it at alpha 0.5.
        LoadingBackground.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        LoadingBackground.animation["UI_TextureAppear"].speed = speed;
        LoadingBackground.animation.Play("UI_TextureAppear");
        
        gameLoadingState = GameLoadingState.Showing;
    }
    public void SetShowing() {
        gameObject.SetActiveRecursively(true);
        LoadingBackground.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public void Hide()
    {
        float speed = 0.6f;
        // The period is length / 0.6. A 1.2 s clip gives 2 s before Update calls SetHide.
        timeRegulator.ResetPeriodTime(LoadingBackground.animation["UI_TextureDisappear"].length/speed);
        LoadingBackground.animation["UI_TextureDisappear"].speed = speed;
        LoadingBackground.animation.Play("UI_TextureDisappear");
        gameLoadingState = GameLoadingState.Hiding;
    }

    public void SetHide()
    {
        gameObject.SetActiveRecursively(false);
    }

}
