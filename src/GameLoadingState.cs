/// <summary>
/// 游戏界面
/// </summary>
public enum GameLoadingState
{
    /// <summary>
    /// Showing is 0, so the default state is Showing, not Hiding.
    /// </summary>
    Showing,
    Waiting,
    Hiding
}
