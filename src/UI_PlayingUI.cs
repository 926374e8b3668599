/*
 * Draws the in-match overlay: team names and score, a match clock, the added-time badge, the radar
 * and the pause button. Update refreshes the clock every frame, even while buttons are disabled.
 * When buttons are enabled, a pause click, Escape or TV joystick X or Y freezes time, empties the
 * input state and swaps this overlay for the pause menu. isShowingAddTime and showPause persist,
 * so Show can reapply them when the overlay returns.
 */
using UnityEngine;
public class UI_PlayingUI : MonoInstance<UI_PlayingUI>, UIBase
{
    private bool isShowingAddTime = false;
    public MyButton bt_pause;
    public GameObject object_addTimeBackground;
    public GameObject object_addTimeText;
    public GUIText text_gameAddTime;
    public GameObject object_Pasuse;
    public GUIText text_leftTeamName;
    public GUIText text_rightTeamName;
    public GUIText text_TeamScore;
    public GUIText text_GameSumeTime;
    public GUIText text_gameSumTime_After2;
    private SoccerPitch pitch;
    public GameObject LittlePitchRadax;

    public bool bt_Enable = true;
    private bool showPause = true;
	public void Show(UI_PlayingUI_Creator _uiParent)
    {
        // Fetched here as well as in Start because SetShowAddTime below reads pitch, and Show can
        // run before Start.
        pitch = SoccerPitch.GetInstance();
        UpdateScore();
        SetShowAddTime(isShowingAddTime);
        if (GameData.ReadSettingRADAR())
        {
            LittlePitchRadax.SetActiveRecursively(true);
        }
        else
        {
            LittlePitchRadax.SetActiveRecursively(false);
        }

        ShowPauseButton(showPause);
        if (AndroidUnityInteract.IsTVModeGame)
        {
            // Stale X and Y presses are cleared so the overlay does not pause as soon as it is
            // shown.
            InputJoystickPool.ButtonJoystickXClicked = false;
            InputJoystickPool.ButtonJoystickYClicked = false;

        }
	}

    void Start()
    {
        pitch = SoccerPitch.GetInstance();
    }

	void Update()
    {
        // The clock updates before the enable check, so it keeps running while the pause button is
        // hidden.
        UpdateTime();
        if (!bt_Enable)
        {
            return;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            if(InputJoystickPool.ButtonJoystickXClicked||InputJoystickPool.ButtonJoystickYClicked)
            {
                InputJoystickPool.ButtonJoystickXClicked = false;
                InputJoystickPool.ButtonJoystickYClicked = false;
                bt_pause.isClick = true;
            }
        }
        if (bt_pause.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            DisableButtons();
            bt_pause.isClick = false;
            // Setting timeScale to 0 freezes scaled-time gameplay. The name display and passing of
            // the controlled player are turned off, and the input entity moves to its empty state.
            Time.timeScale = 0.0f;
            SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.playingControl.DisableNameAndPass();
            SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity.ChangeStatesFSM(InputEntityStates.EmptyState.GetInstance());

            UI_Manage.GetInstance().uiDoubleTouchCreator.Hide();
            UI_Manage.GetInstance().uiPlayingUICreator.Hide();
            UI_Manage.GetInstance().uiGamePauseCreator.Show();

        }
	}
	
	public void UpdateScore()
    {
        text_leftTeamName.text = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.BlueTeamName;
        text_rightTeamName.text = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedTeamName;
        text_TeamScore.text = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.GetBlueTeamScores().ToString() + " vs "
            + SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.GetRedTeamScores().ToString();
	}
    public void UpdateTime()
    {
        float realPlayedTime = 0.0f;
        // Converts elapsed run time to match minutes by mapping normalRunTime to 90 and
        // subtracting added time already played in earlier periods. Example: normalRunTime 300 and
        // currentRunSumTime 200 in the second half, with HalfAddTime 20, gives (200 - 20) / 300 ×
        // 90 = 54. Stoppage, waiting and rest stages hold the clock at 45, 90, 105 or 120,
        // second_half_over shows FinshedTime unscaled, and unlisted stages leave 0.
        switch (pitch.m_dSoccerPitchData.gameTimeControl.currentGameTimeStage)
        {
            case CurrentGameTimeStage.half_time:
                realPlayedTime = pitch.m_dSoccerPitchData.gameTimeControl.currentRunSumTime;
                realPlayedTime = realPlayedTime / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f;
                break;
            case CurrentGameTimeStage.half_time_add_time:
            case CurrentGameTimeStage.half_time_add_time_waiting_whistle:
                realPlayedTime = 45.0f;
                break;
            case CurrentGameTimeStage.half_time_rest:
                realPlayedTime = 45.0f;
                break;
            case CurrentGameTimeStage.second_half:
                realPlayedTime = pitch.m_dSoccerPitchData.gameTimeControl.currentRunSumTime - pitch.m_dSoccerPitchData.gameTimeControl.HalfAddTime;
                realPlayedTime = realPlayedTime / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f;
                break;
            case CurrentGameTimeStage.second_half_add_time:
            case CurrentGameTimeStage.second_half_add_time_waiting_whistle:
                realPlayedTime = 90.0f;
                break;
            case CurrentGameTimeStage.add_time_begin_rest:
                realPlayedTime = 90.0f;
                break;
            case CurrentGameTimeStage.add_time_half_Time:
                realPlayedTime = pitch.m_dSoccerPitchData.gameTimeControl.currentRunSumTime - pitch.m_dSoccerPitchData.gameTimeControl.HalfAddTime- pitch.m_dSoccerPitchData.gameTimeControl.SecondHalfAddTime;
                realPlayedTime = realPlayedTime / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f;
                break;
            case CurrentGameTimeStage.add_time_half_Time_waiting_whistle:
            case CurrentGameTimeStage.add_time_half_rest:
                realPlayedTime = 105.0f;
                break;
            case CurrentGameTimeStage.add_time_Second_Time:
                realPlayedTime = pitch.m_dSoccerPitchData.gameTimeControl.currentRunSumTime - pitch.m_dSoccerPitchData.gameTimeControl.HalfAddTime- pitch.m_dSoccerPitchData.gameTimeControl.SecondHalfAddTime;
                realPlayedTime = realPlayedTime / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f;
                break;
            case CurrentGameTimeStage.add_time_Second_Time_waiting_whistle:
                realPlayedTime = 120.0f;
                break;
            case CurrentGameTimeStage.second_half_over:
                realPlayedTime = pitch.m_dSoccerPitchData.gameTimeControl.FinshedTime;
                break;
        }
        // Whole minutes become two digits plus a colon (three digits at 100 or more). The fraction
        // of a minute, times 100, becomes two digits split between the two texts, with the last
        // digit in text_gameSumTime_After2. Example: 54.5 shows "54:5" and "0". Values of -0.1 or
        // below leave the texts unchanged.
        if (realPlayedTime >-0.1f)
        {
            text_GameSumeTime.text="";
            int before2 = (int)realPlayedTime;
            text_GameSumeTime.text = (before2 / 10).ToString() + (before2 % 10).ToString() + ":";
            before2 = (int)((realPlayedTime - before2) * 100.0f);
            text_GameSumeTime.text += (before2/10).ToString();
            text_gameSumTime_After2.text = (before2 % 10).ToString();
        }
    }

    public void SetShowAddTime(bool showing)
    {
        isShowingAddTime = showing;
        if (isShowingAddTime == false)
        {
            object_addTimeBackground.active = false;
            object_addTimeText.active = false;
        }
        else
        {
            object_addTimeBackground.active = true;
            object_addTimeText.active = true;
        }

        // Added minutes use the same 90-minute scaling, truncated, and the extra 0.1 keeps a value
        // just under a whole minute from dropping a minute. Example: HalfAddTime 9.99 with
        // normalRunTime 300 gives 10.09 / 300 × 90 = 3.03, shown as "+3" rather than "+2". Other
        // stages show "+0".
        int addTimeKey = 0;
        switch(pitch.m_dSoccerPitchData.gameTimeControl.currentGameTimeStage)
        {
            case CurrentGameTimeStage.half_time_add_time:
                addTimeKey =(int)((pitch.m_dSoccerPitchData.gameTimeControl.HalfAddTime + 0.1f) / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f);
                break;
            case CurrentGameTimeStage.second_half_add_time:
                addTimeKey = (int)((pitch.m_dSoccerPitchData.gameTimeControl.SecondHalfAddTime + 0.1f) / pitch.m_dSoccerPitchData.gameTimeControl.normalRunTime * 90.0f);
                break;
        }

        text_gameAddTime.text = "+" + addTimeKey.ToString();

        
	}
	
	public void Hide()
    {
        this.gameObject.SetActiveRecursively(false);
	}

    public void ShowPauseButton(bool show)
    {
        // Hiding the pause button also blocks pause input through bt_Enable; the choice is kept so
        // Show can restore it.
        showPause = show;
        if (showPause)
        {
            object_Pasuse.active = true;
            EnableButtons();
        }
        else
        {
            object_Pasuse.active = false;
            DisableButtons();
        }
    }
	
	public void EnableButtons()
    {
        bt_Enable = true;
	}
	
	public void DisableButtons()
    {
        bt_Enable = false;
    }
	
	public bool IsShowing()
	{
		return this.gameObject.active;
	}

    public void PauseButtonClicked()
    {
    }
}
