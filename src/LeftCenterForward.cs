/*
 * Runs one left center-forward player through its own state machine and sets its stand position.
 * The constructor builds and enters the machine, and Update ticks it. The stand-position methods
 * read the base x and line index written by ResetXBaseAndZBaseStandPos, which places the player by
 * team region and by attack or defence. Save and read move the machine and its current state out
 * through ref parameters and back from the base data.
 */
using UnityEngine;
using LitJson;
public class LeftCenterForward : MyPlayerBase
{
	private StateMachine<LeftCenterForward> m_pStateMachine;
	//constructor
	public LeftCenterForward(	int playerID,
		SoccerTeam home_team,
		State<LeftCenterForward> start_state,
		Player player,
		PlayerRole role,
		int standIndex,
		int whichZLineIndex,
		float  xBaseStandPos,
		StandLeftOrRight _standLeftOrRight,
		PlayerCustom playerCustom,
		PlayerFourPosition playerFourPosition,
		string CurrentStandPosName)

		: base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)

	{
		// The start state fills both the current and the previous slot, and the global state is a
		// shared instance from LeftCenterForwardStates.
		m_pStateMachine = new StateMachine<LeftCenterForward>(this);

		m_pStateMachine.SetCurrentState(start_state);
		m_pStateMachine.SetPreviousState(start_state);
		m_pStateMachine.SetGlobalState(LeftCenterForwardStates.GlobalPlayerState.GetInstance());
		
		// Player and role are stored before the Enter call below, so the start state's Enter can
		// already read them from the base data.
		m_dMyPlayerBaseData.m_pPlayer = player;
		m_dMyPlayerBaseData.m_PlayerRole = role;
		
		m_pStateMachine.GetCurrentState().Enter(this);

	}
	/// <summary>
	/// Skips all work while the machine is null, which can happen after a read that found no stored
	/// machine; each call ticks the machine once.
	/// </summary>
	public override void Update()
	{      
		if(m_pStateMachine != null)
		{
			m_pStateMachine.Update();

			if(Player.isDebugStates)
			{
				// In state-debug mode the label is LCF: plus the sub-machine state's full ToString
				// when a sub-machine exists. Otherwise it is the second '.'-separated piece of the
				// main state's name.
				if(m_dMyPlayerBaseData.m_pSubMathchine != null)
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCF:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
				}
				else
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCF:" + m_pStateMachine.GetCurrentState().ToString().Split(new char[]{'.'})[1];
				}
			}
		}
	}

	/// <summary>
	/// Passes the message to the machine and returns its answer unchanged.
	/// </summary>
	public override bool HandleMessage(Telegram msg)
	{
		return m_pStateMachine.HandleMessage(msg);
	}

	public StateMachine<LeftCenterForward> GetFSM()
	{
		return m_pStateMachine;
	}

    /// <summary>
    /// Every stand-position override here is the same: x from the base x, z from m_dPlayersLines at
    /// ZLineIndex, then runOffset added to the whole vector, so y is not reset and only gains the
    /// offset's y. With base x -4, line value 6 and offset (0, 0, 2), the destination gets x -4, z
    /// 8.
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;

    }

    public override void SetDefendRightStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackLeftStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// The base x is mirrored between the halves, one XBaseBias wider in attack than in defence.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // With wingerStandEdgeMiddle 5 and XBaseBias 1, attack gives 6 for a right-region team and
        // -6 for a left one. Defence gives 4 and -4. Any other region leaves the base x as it was.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdgeMiddle + GameRegion.XBaseBias; break;
                case team_region.left: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdgeMiddle + GameRegion.XBaseBias); break;
                default: break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdgeMiddle - GameRegion.XBaseBias); break;
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdgeMiddle - GameRegion.XBaseBias; break;
                default: break;
            }
        }

        // After x is chosen, the source copy is synced, ZLineIndex returns to zSrcLineIndex and
        // runOffset is cleared, so stand positions restart from the plain base.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }


    /// <summary>
    /// A null machine is still written out, but CurrentState is then left as the caller passed it.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if (m_pStateMachine != null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }

    /// <summary>
    /// Puts the machine back from the base data, which needs both it and the stored state to be of
    /// this role's types. The state is set directly, with no Enter call as in the constructor.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<LeftCenterForward>)m_dMyPlayerBaseData.m_pStateMachine;
        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<LeftCenterForward>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
