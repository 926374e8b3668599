/// <summary>
/// 站位时的左右位
/// </summary>
public enum StandLeftOrRight
{
    /// <summary>
    /// Left is 0, so the default stand is Left, not Middle.
    /// </summary>
    Left,
    Middle,
    Right
}
