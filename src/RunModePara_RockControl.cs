/// <summary>RockControl run mode: the human's player follows the on-screen stick.</summary>
public class RunModePara_RockControl
{
    public Player player;
    public SoccerTeam myTeam;
}
