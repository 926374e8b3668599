/// <summary>
/// Ball-out sub-steps: wait at 0, playAnimation at 1, GoToServe at 2, PlayBack at 3.
/// </summary>
public enum GameBallOutSubStates
{
    wait,
    playAnimation,
    GoToServe,
    PlayBack
}
