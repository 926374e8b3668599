/// <summary>
/// Movement parameters of a Player kept in its PlayerData; nothing reads a value from it yet, so it
/// only travels with the data it belongs to.
/// </summary>
public class PlayerMoveControlParameter
{
    public PlayerMoveControlParameter()
    {
    }

    public PlayerMoveControlParameter(PlayerMoveControlParameter copy)
    {
    }
}
