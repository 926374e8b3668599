/// <summary>
/// A player's match statistics: goals scored and fouls committed.
/// </summary>
public class PlayerDataStatistics
{
    public int goals;
    public int fouls;

    public PlayerDataStatistics(int _goals, int _fouls)
    {
        goals = _goals;
        fouls = _fouls;
    }

    public PlayerDataStatistics(PlayerDataStatistics copy)
    {
        goals = copy.goals;
        fouls = copy.fouls;
    }
}
