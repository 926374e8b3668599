/// <summary>
/// 教程需要显示的状态
/// </summary>
public enum UITurialShowMode
{
    /// <summary>
    /// ShowNullArea is last, so the default shows one area.
    /// </summary>
    ShowOneArea,//显示一个区域
    ShowTwoArea_TopAndDown,//显示两个区域
    ShowTwoArea_LeftAndRight,
    ShowNullArea,
}
