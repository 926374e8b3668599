/// <summary>
/// Sizes of the league, the World Cup and the lists that GameData keeps in PlayerPrefs.
/// </summary>
public class GameConst
{
    /// <summary>
    /// Training cards: six abilities with three levels each. It sizes an array with an
    /// initializer, so it must be a constant.
    /// </summary>
    public const int List_Capacity_Top_Number = 18;
    /// <summary>Clubs in the league.</summary>
    public const int ClubModeSumNumber = 32;
    /// <summary>Teams in one league season; each meets the other Group_Team_Number_Sum - 1.</summary>
    public const int Group_Team_Number_Sum = 32;
    /// <summary>Countries in the World Cup group stage.</summary>
    public const int Group_Team_Number_One_World_Cup = 32;
    /// <summary>Countries in the round of 16.</summary>
    public const int Group_Team_Number_Half_World_Cup = 16;
    /// <summary>World Cup groups of four, and the teams in the quarter-finals.</summary>
    public const int World_Cup_Group_Number = 8;
    public const int World_Cup_Final_Number = 2;
    public const int ChampionTeamNumber = 1;
    /// <summary>Players offered on the transfer market at one time.</summary>
    public const int ClubModeCanBuySumNumber = 8;
}
