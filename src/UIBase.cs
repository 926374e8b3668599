/// <summary>
/// Screen panels implement this so the caller can hide them, toggle their buttons and ask if they
/// are showing.
/// </summary>
public interface UIBase
{
    /// <summary>
    /// 隐藏UI单元
    /// </summary>
    void Hide();
    /// <summary>
    /// 开启按钮
    /// </summary>
    void EnableButtons();
    /// <summary>
    /// 禁掉按钮
    /// </summary>
    void DisableButtons();
    /// <summary>
    /// 是否正在显示
    /// </summary>
    /// <returns></returns>
    bool IsShowing();
}
