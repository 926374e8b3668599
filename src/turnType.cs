/// <summary>
/// Turn kinds; GameStart follows the three turns, at value 3.
/// </summary>
public enum TurnType
{
    turnLeft,
    turnRight,
    turnBack,
    GameStart,
}
