public enum MiddleServeState
{
    /// <summary>
    /// Wait is 0; the kickoff runs in order to KickOffOver.
    /// </summary>
    Wait,
    PlayKickOffAni,//播放开球动画
    HitBall,//顶球
    KickOffOver//开球结束
}
