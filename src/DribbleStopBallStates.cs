/// <summary>
/// Stop-ball steps while dribbling, from InitState at 0 through Rotate at 4, in order.
/// </summary>
public enum DribbleStopBallStates
{
    InitState,
    PlayReachAnimation,
    AfterReachAnimation,
    FinshDribbleTurn,
    Rotate     //转身
}
