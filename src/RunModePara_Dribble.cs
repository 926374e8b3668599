/// <summary>Dribble run mode: the player runs at the ball, quickly or slowly.</summary>
public class RunModePara_Dribble
{
    public Player player;
    public bool runQuick;
}
