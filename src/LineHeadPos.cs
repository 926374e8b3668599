/// <summary>
/// 线的状态
/// </summary>
public enum LineHeadPos
{
    /// <summary>
    /// Null is last, at 4, so the default is Top, not Null.
    /// </summary>
    Top,
    Right,
    Down,
    Left,
    Null
}
