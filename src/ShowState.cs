/*
 * Visibility states: disappear at 0 and appear at 1, then the two transitions between them.
 */
using UnityEngine;


public enum ShowState
{
	disappear,
	appear,
	appearToDisappear,
	disappearToAppear
}
