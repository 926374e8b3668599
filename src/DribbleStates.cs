/// <summary>
/// 带球的状态（传，带球，射）
/// </summary>
public enum DribbleStates
{
    /// <summary>
    /// Pass is 0 and the default. DribbleQuick is last, so adding it after Shoot kept the earlier
    /// values.
    /// </summary>
    Pass,
    Dribble,
    Shoot,
    DribbleQuick
}
