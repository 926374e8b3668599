/// <summary>
/// Dribble-turn steps in order: InitState at 0, PlayAnimation at 1, AfterTurn at 2.
/// </summary>
public enum DribbleTurnStates
{
    InitState,
    PlayAnimation,
    AfterTurn
}
