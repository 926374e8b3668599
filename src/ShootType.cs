/// <summary>
/// 玩家射门的类型
/// </summary>
public enum ShootType
{
    /// <summary>
    /// PassFrontSlowSpeed sits among the shot types, before NONE.
    /// </summary>
    RunShootFront,
    RunShootBack,
    IdleShootFront,
    IdleShootBack,
    PassFrontSlowSpeed,
    NONE
}
