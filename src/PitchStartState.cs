/// <summary>
/// Pitch opening steps, from wait at 0 through ShowOpponentsTeam at 6, in order.
/// </summary>
public enum PitchStartState
{
	wait,
	walk,
	walkShow,
	BeforeShowMyTeamTime,
	ShowMyTeam,
	BeforeOpponentsTeamTime,
	ShowOpponentsTeam,
}
