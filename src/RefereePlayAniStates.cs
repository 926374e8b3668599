public enum RefereePlayAniStates
{
    /// <summary>
    /// Running is 0; the referee runs, waits, then animates.
    /// </summary>
    Running,//跑向位置
    Wait,//裁判跑完后现出现一段时间
    PlayAnimation,//播放动画
    FinshAnimation
}
