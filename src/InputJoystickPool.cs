/*
 * Acts as a static mailbox: InputJoystickManager fills these fields each frame and UI code reads
 * them. ClearInputPool returns every field to its starting value.
 */
using UnityEngine;

public class InputJoystickPool
{
    public static float AxisJoystickRangeMin = 0.25f;
    public static float AxisJoystickRangeMax = 0.95f;

    /// <summary>
    /// Axis value from the frame before the latest update.
    /// </summary>
    public static Vector2 LastAxisJoystickHorizontalAndVertical=new Vector2(0,0);
    public static Vector2 AxisJoystickHorizontalAndVertical=new Vector2(0,0);

    public static bool ButtonJoystickEscapeClicked=false;
    public static bool ButtonJoystickABeginTouched=false;
    public static bool ButtonJoystickATouching=false;
    public static bool ButtonJoystickAEndTouched=false;
    public static bool ButtonJoystickAClicked=false;
    public static bool ButtonJoystickBClicked=false;
    public static bool ButtonJoystickXClicked=false;
    public static bool ButtonJoystickYClicked=false;

    // 优化拨动手柄杆时方向的误差
    public static bool HasArriveCenter = false;
    // 优化拨动手柄杆时方向的误差

    public static RockTypeForUI currentRockType=RockTypeForUI.Null;

    /// <summary>
    /// Also clears HasArriveCenter, so after a clear the stick must return inside the centre zone
    /// before it can set a direction again.
    /// </summary>
    public static void ClearInputPool()
    {
        LastAxisJoystickHorizontalAndVertical=new Vector2(0,0);
        AxisJoystickHorizontalAndVertical=new Vector2(0,0);

        ButtonJoystickEscapeClicked=false;
        ButtonJoystickABeginTouched=false;
        ButtonJoystickATouching=false;
        ButtonJoystickAEndTouched=false;
        ButtonJoystickAClicked=false;
        ButtonJoystickBClicked=false;
        ButtonJoystickXClicked=false;
        ButtonJoystickYClicked=false;

        // 优化拨动手柄杆时方向的误差
        HasArriveCenter = false;
        // 优化拨动手柄杆时方向的误差

        currentRockType = RockTypeForUI.Null;
    }
}
