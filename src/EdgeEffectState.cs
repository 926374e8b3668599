/*
 * Four move directions followed by Stop at 4; MoveLeft at 0 is the default.
 */
using UnityEngine;

public enum EdgeEffectState
{
	MoveLeft,
	MoveRight,
	MoveTop,
	MoveDown,
	Stop
}
