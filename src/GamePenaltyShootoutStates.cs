using UnityEngine;


/// <summary>
/// 有点球大战的类型
/// </summary>
public enum GamePenaltyShootoutStates
{
    /// <summary>
    /// The explicit 1 matches the implicit one, so the members run 0 to 4: PenaltyServing is 2 and
    /// PenaltyOver is 4.
    /// </summary>
    InitState,
    ResetPenaltyParameter = 1,
    PenaltyServing,//点球开球
    ServingOver,//点球开球结束
    PenaltyOver//点球设定点消失
}
