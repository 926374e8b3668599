/// <summary>
/// 带球的状态（传，带球，射）
/// </summary>
public enum DribbleStates
{
    /// <summary>
    /// Pass is 0 and the default; DribbleQuick is last.
    /// </summary>
    Pass,
    Dribble,
    Shoot,
    DribbleQuick
}
