using UnityEngine;

/// <summary>
/// 摇棒种类
/// </summary>
public enum RockTypeForUI
{
    /// <summary>
    /// Null is 0, so no stick direction is the default.
    /// </summary>
    Null,
    MoveLeft,
    MoveRight,
    MoveTop,
    MoveDown
}
