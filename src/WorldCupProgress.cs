/*
 * World cup stages from Progress_GameOver at 0, then Progress_32 at 1 down to Progress_1 at 6.
 */
using UnityEngine;

public enum WorldCupProgress
{
	Progress_GameOver,
	Progress_32,
	Progress_16,
	Progress_8,
	Progress_4,
	Progress_2,
	Progress_1
}
