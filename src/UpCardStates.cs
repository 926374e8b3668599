/// <summary>
/// 亮牌的枚举
/// </summary>
public enum UpCardStates
{
    /// <summary>
    /// The card steps run in order from InitState.
    /// </summary>
    InitState,
    RunToDestination,//跑向目的地
    BeforeShowCard,//亮牌之前
    AfterShowCard,//亮牌之后一些列动画事件
    FinishedUpCard
}
