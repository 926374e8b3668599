/// <summary>
/// 玩家速度类型
/// </summary>
public enum SpeedType
{
    /// <summary>
    /// Null is 0, so an unset speed reads as Null.
    /// </summary>
    Null,
    MaxSpeedRunWithBall,//带球跑，速度最快
    SlowSpeedRunWithBall,//带球走，速度很慢
    MaxSpeedRunWithoutBall,//不带球跑，速度最快
    SlowSpeedRunWithoutBall,//不带球跑，速度慢
    Walk,//走
}
