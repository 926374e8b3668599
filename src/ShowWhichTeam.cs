/*
 * Which team to show; ShowMyTeam is 0 and the default value.
 */
using UnityEngine;

public enum ShowWhichTeam
{
	ShowMyTeam,
	ShowOppsTeam
}
