using UnityEngine;

public enum MoveTopDownState
{
	/// <summary>
	/// Move_Top is 0 and the default.
	/// </summary>
	Move_Top,
	Move_Down,
	Move_Start,
	Move_NULL,
}
