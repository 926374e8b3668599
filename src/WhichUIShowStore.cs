/// <summary>
/// 商店是谁叫出来的枚举
/// </summary>
public enum WhichUIShowStore
{
    /// <summary>
    /// UI_Transfers is 0 and the default caller.
    /// </summary>
    UI_Transfers,
    UI_TeamManagement,
    UI_MainMenu,
    UI_Tranning,
    UI_Career
}
