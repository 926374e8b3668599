/// <summary>
/// DouleTouch聚集为按钮的状态
/// </summary>
public enum InputJoystickButtonState
{
    /// <summary>
    /// NULL is 0, so an unset state reads as NULL rather than NormalState.
    /// </summary>
    NULL,
    FocusState,//聚集为按钮
    PressState,//按钮按下
    NormalState,//游离粒子
}
