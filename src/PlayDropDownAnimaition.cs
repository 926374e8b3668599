/// <summary>
/// 铲球倒下去的状态
/// </summary>
public enum PlayDropDownAnimaition
{
    InitState,
    PlayDownAimation,
    PlayUpAnimaition,
    /// <summary>
    /// BeStealed, NotBeStealed and foulled follow the down and up steps, at 3 to 5.
    /// </summary>
    BeStealed,
    NotBeStealed,
    foulled
}
