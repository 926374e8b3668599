/*
 * Shows the replay overlay, blinking a marker and letting the player skip the replay. Start clears
 * the input pool and sets up two timers. Update alternates guiPoint between 0.8 s visible and 0.3
 * s hidden. Once the one-second timer has ended, Escape, the end of the first touch, or joystick A
 * or B on TV builds calls GiveUpPlayBack.
 */
using UnityEngine;
public class UI_PlayingBack : MonoInstance<UI_PlayingBack>, UIBase
{
    private UI_PlayingBack_Creator uiParent;
    public GameObject guiPoint;
	FlexibleRealTimeController timeRegulator;
    FlexibleRealTimeController giveUpPlayBackTime;
	public void Show(UI_PlayingBack_Creator _uiParent)
    {
        this.gameObject.SetActiveRecursively(true);
	}

    void Start()
    {
        timeRegulator = new FlexibleRealTimeController();
        // The first blink period is 0.5 s; after that, periods alternate between 0.3 s hidden and
        // 0.8 s visible.
        timeRegulator.ResetPeriodTime(0.5f);
        giveUpPlayBackTime = new FlexibleRealTimeController();
        giveUpPlayBackTime.ResetPeriodTime(1.0f);
        // Clearing pooled joystick presses here keeps a press made before the replay from skipping
        // it.
        InputJoystickPool.ClearInputPool();
    }

	void Update()
    {
        if(guiPoint.active)
        {
			if(timeRegulator.IsTimeEnd())
			{
				guiPoint.active = false;
				timeRegulator.ResetPeriodTime(0.3f);
			}
		}
		else
		{
			if(timeRegulator.IsTimeEnd())
			{
				guiPoint.active = true;
				timeRegulator.ResetPeriodTime(0.8f);
			}
		}
        // Input is not checked until this one-second timer ends.
        if (giveUpPlayBackTime.IsTimeEnd())
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SoccerPitch.GetInstance().GiveUpPlayBack();
            }
            else
            {
                if (!AndroidUnityInteract.IsTVModeGame)
                {
                    if (Input.touchCount>0)
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        {
                            SoccerPitch.GetInstance().GiveUpPlayBack();
                        }
                    }
                }
                else
                {
                    if (InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
                    {
                        SoccerPitch.GetInstance().GiveUpPlayBack();
                        // The flags are cleared after use so the same press is not read again.
                        InputJoystickPool.ButtonJoystickAClicked = false;
                        InputJoystickPool.ButtonJoystickBClicked = false;
                    }

                }
                
                
            }
            
        }
        

	}
	
	public void Hide()
    {
        this.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// The overlay has no buttons, so both methods are empty to meet UIBase.
	/// </summary>
	public void EnableButtons()
    {
		
	}
	
	public void DisableButtons()
    {
	
	}
	
	public bool IsShowing()
	{
		return this.gameObject.active;
	}
}
