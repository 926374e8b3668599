/// <summary>
/// 接球停球动画的步骤
/// </summary>
public enum ReceiveBallStopBallStates
{
    /// <summary>
    /// Init is 0 and the default; PlayAfterAni is last at 5.
    /// </summary>
    Init,
    RunToBall,
    Wait,
    PlayReachAni,
    PlayReachAniEnd,
    PlayAfterAni
}
