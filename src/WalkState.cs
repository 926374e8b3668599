/// <summary>
/// 走路状态
/// </summary>
public enum WalkState
{
    /// <summary>
    /// The player walks to the two positions in turn, then idles.
    /// </summary>
    WalkToPosition1,//走到位置1
    WalkToPosition2,//走到位置2
    ArriveDesIdle,//到达目的地
}
