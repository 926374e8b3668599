/// <summary>
/// 显示UI哪个类召唤了它
/// </summary>
public enum WhichCallMe
{
    /// <summary>
    /// UI_NULL is 0, so the caller is unknown by default.
    /// </summary>
    UI_NULL,
    UI_GamePase,
    UI_MainMenu,
    UI_ChooseKits
}
