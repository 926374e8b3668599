/// <summary>
/// DouleTouchUI粒子聚集按钮容器种类
/// </summary>
public enum InputJoystickButtonContainerListType
{
    /// <summary>
    /// The first two are single containers; the last two hold two lists side by side.
    /// </summary>
    ButtonTopToDown,//从上往下
    ButtonLeftToRight,//从左往右
    TopToDownList,//左右两个从上往下
    LeftToRightList,//上下两个从左往右
}
