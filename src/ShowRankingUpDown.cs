/// <summary>
/// Ranking display direction; ShowNull is last at 2, so the default is ShowUp.
/// </summary>
public enum ShowRankingUpDown
{
	ShowUp,
	ShowDown,
	ShowNull
}
