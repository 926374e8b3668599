using UnityEngine;

public enum MoveTopDownState
{
	/// <summary>
	/// There are only two values and Move_Top is the default.
	/// </summary>
	Move_Top,
	Move_Down,
	Move_Start,
	Move_NULL,
}
