/// <summary>
/// GK push or pick-ball steps, from InitState at 0 through FinishAnimaition at 5, in order.
/// </summary>
public enum GK_PushOrPickBallStates
{
    InitState,
    RunTodestination,
    PlayReachAnimation,
    WhenReachBall,
    PlayAfterAnimation,
    FinishAnimaition
}
