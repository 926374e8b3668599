/// <summary>
/// 守门员扑球的结果
/// </summary>
public enum PushBallType
{
    /// <summary>
    /// CatchedBall is 0 and the default.
    /// </summary>
    CatchedBall,//接住球
    PushedBall,//击出球
    NotTouchBall//没碰到球
}
