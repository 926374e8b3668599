/// <summary>
/// 犯规类型
/// </summary>
public enum FouledType
{
    /// <summary>
    /// RedCard is 0, so an unset FouledType reads as a red card rather than NoCard.
    /// </summary>
    RedCard,//红牌
    YellowCard,//黄牌
    NoCard,//没牌
}
