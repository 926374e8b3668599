public enum GK_CurrentMoveState
{
    /// <summary>
    /// Idle is 0 and the default; Run comes after the four directions.
    /// </summary>
    Idle,
    MoveLeft,//移动朝左
    MoveRight,//移动朝右
    MoveForward,//移动朝前
    MoveBack,//移动朝后
    Run
}
