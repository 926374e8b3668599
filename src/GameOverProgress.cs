/// <summary>
/// Game-over steps; NULL is last at 3, so the default is CalScoreAndCoins.
/// </summary>
public enum GameOverProgress
{
	CalScoreAndCoins,
	ShowGameOver,
    ChooseShowWitch,
	NULL,
}
