/// <summary>
/// 直接任意球、间接任意球的站位区域
/// </summary>
public enum DirectAndIndirectPosition
{
    BlueTeamSmallArea,
    BlueTeamExclusionArea,
    RedTeamSmallArea,
    RedTeamExclusionArea,
    /// <summary>
    /// OtherArea is last at 4, after the blue and red small and exclusion areas.
    /// </summary>
    OtherArea  
}
