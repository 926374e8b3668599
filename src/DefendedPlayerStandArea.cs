/// <summary>
/// 前锋、中场、后卫
/// </summary>
public enum DefendedPlayerStandArea
{
    forwardArea,
    midfieldArea,
    backwardArea,
    /// <summary>
    /// BigExclusionArea is 3 and NUllSTATE is last at 4; forwardArea at 0 is the default.
    /// </summary>
    BigExclusionArea,
    NUllSTATE
}
