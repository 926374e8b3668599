/// <summary>
/// Game-over panels to show; NULL is 0 and the default, GameWorldCupRanking is last at 5.
/// </summary>
public enum UI_GameOver_Show
{
    NULL,
    ClubRanking,
    ClubGolden,
	GameCoins,
	GameWorldCupGolden,
    GameWorldCupRanking
}
