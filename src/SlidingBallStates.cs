/// <summary>
/// 铲球的状态
/// </summary>
public enum SlidingBallStates
{
    TouchNothing,
    /// <summary>
    /// The three FirstTouchPlayer outcomes at 1 to 3 differ by card; FirstTouchBall is 4.
    /// </summary>
    FirstTouchPlayer_RedCard,
    FirstTouchPlayer_YellowCard,
    FirstTouchPlayer_NoCard,
    FirstTouchBall
}
