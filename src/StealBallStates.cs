/// <summary>
/// Steal-ball steps: InitState at 0, GoToStealBall at 1, FollowDribblerClosest at 2.
/// </summary>
public enum StealBallStates
{
    InitState,
    GoToStealBall,//正在跑向球的状态
    FollowDribblerClosest//跟随最近的带球球员

}
