/*
 * Receive-ball steps from Init at 0 to FinishReceive at 5, with StopBall before ChaseBall.
 */
using UnityEngine;

public enum ReceiveBallStates
{
    Init,
    RunTodestination,
    StopBall,
    ChaseBall,
    Wait,
    FinishReceive
}
