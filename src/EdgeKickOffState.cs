/// <summary>
/// 界外球状态
/// </summary>
public enum EdgeKickOffState
{
    /// <summary>
    /// The throw-in runs in this order from waiting to finished; the default is WaitKickOff.
    /// </summary>
    WaitKickOff,//等待开球
    HasTouchButton,//已经触摸按钮
    WaitGiveBallSpeed,//等待传球
    WaitAnimationOver,//等待完动画
    FinishKickOff,//开球完毕

}
