/// <summary>Pursuit run mode: run to where the ball is going.</summary>
public class RunModePara_Pursuit
{
    public SoccerBall ball;
}
