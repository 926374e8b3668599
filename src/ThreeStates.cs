/// <summary>
/// Four stages in order, BeginState at 0 to EndState at 3, with a deceleration stage before the
/// end.
/// </summary>
public enum ThreeStates
{
    BeginState,
    RunningState,
    DecelerateState,//减速状态
    EndState
}
