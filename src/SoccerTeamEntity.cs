/// <summary>
/// The message-receiving side of a SoccerTeam: it holds the team's state machine.
/// </summary>
public class SoccerTeamEntity : MyBaseGameEntity
{
    public SoccerTeam m_pTeam;
    public StateMachine<SoccerTeamEntity> m_pStateMachine;

    public SoccerTeamEntity(SoccerTeam team, State<SoccerTeamEntity> startState)
    {
        m_pTeam = team;
        m_pStateMachine = new StateMachine<SoccerTeamEntity>(this);
        m_pStateMachine.SetCurrentState(startState);
        m_pStateMachine.SetPreviousState(startState);
        startState.Enter(this);
    }

    public void Update()
    {
        m_pStateMachine.Update();
    }

    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }
}
