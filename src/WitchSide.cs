/// <summary>
/// 球员的朝向
/// </summary>
public enum WitchSide
{
    /// <summary>
    /// left is 0 and the default facing.
    /// </summary>
    left,
    right
}
