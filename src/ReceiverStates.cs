/*
 * Receiver steps from InitState at 0 to FinishReceiveBall at 7, with waiting and chasing before
 * the reach animations.
 */
using UnityEngine;

public enum ReceiverStates
{
    InitState,
    RunToDestination,
    Wait,
    ChaseBall,
    PlayReachAnimation,
    ReachAnimationEnd,
    PlayAfterAnimation,
    FinishReceiveBall
}
