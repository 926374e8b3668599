/// <summary>
/// 显示金币的步骤
/// </summary>
public enum GameOverShowCoinsStage
{
    /// <summary>
    /// The stages show in order: rate, then coins, then the stage result only once the coins are
    /// settled.
    /// </summary>
    ShowingRate,//显示倍率
    ShowingCoins, //显示金币
    ShowingStage,//满足条件，在结算完毕后显示阶段结果
}
