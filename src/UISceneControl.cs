/*
 * Builds the menu scene's opening state in Start: starts the menu music, shows the background,
 * shows the one screen picked by the static uiFirstShow, then fades out the loading screen. It
 * relies on UISceneAudioControl and UI_Manage having set their instances in Awake, which Unity
 * runs before Start for objects present at scene load.
 */
using UnityEngine;

public class UISceneControl : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; whatever it holds when Start runs decides
	/// the first screen.
	/// </summary>
	public static UISceneFirstShow uiFirstShow = UISceneFirstShow.UI_MainMenu;
	

    void Start()
    {
        UISceneAudioControl.GetInstance().PlaySound(AudioType.MenuMusic);

        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameBackGround);

        switch (uiFirstShow)
        {
            case UISceneFirstShow.UI_MainMenu:
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIMainMenu);
                break;
            case UISceneFirstShow.UI_Club:

                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UICareer);
                break;
            case UISceneFirstShow.UI_ClubHintTraningPlayer:
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Club_HintsShouldTraning);
                break;

            case UISceneFirstShow.UI_Country:

                // The country path shows GroupStage only at Progress_32 and GroupStageAll at any
                // other progress.
                if (GameData.ReadWorldCupCountryCurrentProgress() == WorldCupProgress.Progress_32)
                {
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GroupStage);
                }
                else
                {
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GroupStageAll);
                }
                break;

            case UISceneFirstShow.UI_QuickPlay:
                // Set before the SelectTeams screen is shown so the flag is already in place when
                // that screen opens.
                UI_SelectTeams.shouldRangeNumber = true;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_SelectTeams);
                break;
        }

        // Last step, after the chosen screen is up, so the loading screen clears over a fully
        // built menu.
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameLoadingSlowly, UI_Manage_Message.UMM_NULL);
    }
}
