/*
 * Movement modes; Stop sits in the middle at 2, so any cast by number must follow this order.
 */
using UnityEngine;

public enum MoveMode
{
	MoveTop,
	MoveDown,
	Stop,
	MoveRight,
	MoveLeft
}
