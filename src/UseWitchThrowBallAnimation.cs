/// <summary>
/// 使用的扔球动画
/// </summary>
public enum UseWitchThrowBallAnimation
{
    /// <summary>
    /// ThrowBallLow is 0 and the default.
    /// </summary>
    ThrowBallLow,//使用抛球动画
    ThrowBallHigh,//使用扔球动作
    ThrowBallKick,//用脚扔球动作
    NONE
}
