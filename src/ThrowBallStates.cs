/// <summary>
/// 扔球状态
/// </summary>
public enum ThrowBallStates
{
    /// <summary>
    /// The explicit 3 matches the member's position, so the values run 0 to 5 in order.
    /// </summary>
    ReactionTime,//反应时间
    RunToDestination,//前往目的地
    ReadyToThrowBall,//扔球准备状态
    IsThrowingAni = 3,
    AfterThrowingAni,//扔球动画后
    FinishThrowingAni  //扔球完成
}
