/// <summary>
/// 犯规状态
/// </summary>
public enum GameFouledStates
{
    /// <summary>
    /// The foul runs in this order: init, referee runs in to show the card, a wait, then finished.
    /// </summary>
    InitState,//初始化状态
    LetJudgeRunToArroundShowCard,//让裁判跑到周围播放法扣卡动画
    WaitingSomeTime,//等待一段时间
    FinishedFouled//结束犯规

}
