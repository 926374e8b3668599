/*
 * Turns keyboard and joystick input into the static flags and direction held in InputJoystickPool,
 * once per frame, and only when AndroidUnityInteract.IsTVModeGame is true. Each action maps a
 * joystick button and a keyboard letter to the same flag. Flags are only ever set to true here, so
 * clearing them is left to readers or to ClearInputPool. The stick writes currentRockType only
 * after HasArriveCenter has been set by the stick resting near centre.
 */
using UnityEngine;

public class InputJoystickManager : MonoBehaviour
{

    /// <summary>
    /// Set by the most recent Awake, and null before any Awake has run.
    /// </summary>
    private static InputJoystickManager instance;

    public static InputJoystickManager GetInstance()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
    }

    public void Update()
    {
		// Outside TV mode, nothing in the pool is written.
		if(AndroidUnityInteract.IsTVModeGame==false)
			return;		
		
        #region 手柄键盘按钮事件设置
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.B))
        {
            InputJoystickPool.ButtonJoystickEscapeClicked = true;
        }

        // Because of the else-if chain, at most one of the A flags is set per frame. The press
        // frame sets Clicked and BeginTouched rather than Touching, and EndTouched fires on the
        // release frame.
        if (Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(KeyCode.K))
        {
            InputJoystickPool.ButtonJoystickAClicked = true;
            InputJoystickPool.ButtonJoystickABeginTouched = true;
        }
        else if (Input.GetKey(KeyCode.JoystickButton0) || Input.GetKey(KeyCode.K))
        {
            InputJoystickPool.ButtonJoystickATouching = true;
        }
        else if (Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(KeyCode.K))
        {
            InputJoystickPool.ButtonJoystickAEndTouched = true;
        }

        if (Input.GetKeyDown(KeyCode.JoystickButton1) || Input.GetKeyDown(KeyCode.L))
        {
            InputJoystickPool.ButtonJoystickBClicked = true;
        }

        if (Input.GetKeyDown(KeyCode.JoystickButton3) || Input.GetKeyDown(KeyCode.I))
        {
            InputJoystickPool.ButtonJoystickXClicked = true;
        }

        if (Input.GetKeyDown(KeyCode.JoystickButton4) || Input.GetKeyDown(KeyCode.O))
        {
            InputJoystickPool.ButtonJoystickYClicked = true;
        }
        #endregion

        #region 手柄键盘摇杆事件设置
        // Keeps the previous frame's axis before it is overwritten, so readers can compare the two
        // frames.
        InputJoystickPool.LastAxisJoystickHorizontalAndVertical = InputJoystickPool.AxisJoystickHorizontalAndVertical;

        InputJoystickPool.AxisJoystickHorizontalAndVertical.x = Input.GetAxis("Horizontal");
        // y holds the negated Vertical axis, so a Vertical value below -0.8 produces MoveTop and
        // one above 0.8 produces MoveDown.
        InputJoystickPool.AxisJoystickHorizontalAndVertical.y = -Input.GetAxis("Vertical");

        // 优化拨动手柄杆时方向误差

        if (InputJoystickPool.AxisJoystickHorizontalAndVertical.x < 0.6f && InputJoystickPool.AxisJoystickHorizontalAndVertical.x > -0.6f
            && InputJoystickPool.AxisJoystickHorizontalAndVertical.y < 0.6f && InputJoystickPool.AxisJoystickHorizontalAndVertical.y > -0.6f)
        {
            // Reached only when both axes lie strictly between -0.6 and 0.6. This class never
            // resets the flag; ClearInputPool does.
            InputJoystickPool.HasArriveCenter = true;
        }
        // x is tested first, so a diagonal of (0.9, 0.9) yields MoveRight. Values between 0.6 and
        // 0.8 change neither the direction nor the centre flag.
        if (InputJoystickPool.HasArriveCenter)
        {
            if(InputJoystickPool.AxisJoystickHorizontalAndVertical.x > 0.8f)
            {
                InputJoystickPool.currentRockType = RockTypeForUI.MoveRight;
            }
            else if (InputJoystickPool.AxisJoystickHorizontalAndVertical.x < -0.8f)
            {
                InputJoystickPool.currentRockType = RockTypeForUI.MoveLeft;
            }
            else if (InputJoystickPool.AxisJoystickHorizontalAndVertical.y < -0.8f)
            {
                InputJoystickPool.currentRockType = RockTypeForUI.MoveDown;
            }
            else if (InputJoystickPool.AxisJoystickHorizontalAndVertical.y > 0.8f)
            {
                InputJoystickPool.currentRockType = RockTypeForUI.MoveTop;
            }
        }
        // 优化拨动手柄杆时方向误差

        #region 键盘按键事件 用于调试
        if (Input.GetKeyDown(KeyCode.W)) //上
        {
            // These keys run after the stick checks, so a key press overrides the stick's
            // direction for that frame.
            InputJoystickPool.currentRockType = RockTypeForUI.MoveTop;
        }

        if (Input.GetKeyDown(KeyCode.S)) //下
        {
            InputJoystickPool.currentRockType = RockTypeForUI.MoveDown;
        }

        if (Input.GetKeyDown(KeyCode.A)) //左
        {
            InputJoystickPool.currentRockType = RockTypeForUI.MoveLeft;
        }

        if (Input.GetKeyDown(KeyCode.D)) //右
        {
            InputJoystickPool.currentRockType = RockTypeForUI.MoveRight;
        }
        #endregion

        #endregion

    }
}
