/// <summary>
/// 球员的四种位置
/// </summary>
public enum PlayerFourPosition
{
    /// <summary>
    /// goalKeeper is last, at 3; forward is the default.
    /// </summary>
    forward,//前锋
    halfback,//中场
    rearguard,//后卫
    goalKeeper//守门员
}
