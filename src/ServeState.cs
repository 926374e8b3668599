public enum ServeState
{
    /// <summary>
    /// initServe is 0; overServe is last.
    /// </summary>
    initServe,
    beforeServe,//起跳状态
    beginServe,//开始开球
    reachBallServe,//球到达终点/玩家接到球
    aniReturnServe,//回归球的位置
    overServe
}
