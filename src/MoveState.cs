/*
 * Left, right or stopped movement; Move_Left is 0 and the default.
 */
using UnityEngine;

public enum MoveState
{
	Move_Left,
	Move_Right,
    Move_Stop
}
