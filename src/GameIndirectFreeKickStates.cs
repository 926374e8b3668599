/*
 * Indirect free-kick sub-steps, from InitState at 0 to Finish at 3.
 */
using UnityEngine;

/// <summary>
/// GameIndirectFreeKick的子状态
/// </summary>
public enum GameIndirectFreeKickStates
{
    InitState,
    Waiting,
    PlayShootAnimation,
    Finish
}
