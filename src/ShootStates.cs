/// <summary>
/// Shoot steps in order: InitState at 0, PlayAnimation at 1, EndState at 2.
/// </summary>
public enum ShootStates
{
    InitState,
    PlayAnimation,
    EndState
}
