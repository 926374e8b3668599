/// <summary>
/// 游戏模式枚举 俱乐部、国家队、快速游戏
/// </summary>
public enum GameMode
{
    /// <summary>
    /// GM_Club is 0 and the default mode.
    /// </summary>
    GM_Club,//俱乐部
    GM_Country,//国家队
    GM_QuickPlay,//快速比赛

}
