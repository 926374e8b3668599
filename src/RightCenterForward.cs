/*
 * Runs one right center-forward player through its own state machine and sets its stand position.
 * The constructor builds and enters the machine, and Update ticks it. The stand-position methods
 * read the base x and line index written by ResetXBaseAndZBaseStandPos, which uses the opposite
 * signs from the left center-forward. Save and read move the machine and its current state out
 * through ref parameters and back from the base data.
 */
using UnityEngine;
using LitJson;
public class RightCenterForward : MyPlayerBase
{
	private StateMachine<RightCenterForward> m_pStateMachine;
	//constructor
	public RightCenterForward(	int playerID,
		SoccerTeam home_team,
		State<RightCenterForward> start_state,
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
		// The start state fills both the current and the previous slot; the global state is the
		// shared RightCenterForwardStates instance.
		m_pStateMachine = new StateMachine<RightCenterForward>(this);

		m_pStateMachine.SetCurrentState(start_state);
		m_pStateMachine.SetPreviousState(start_state);
		m_pStateMachine.SetGlobalState(RightCenterForwardStates.GlobalPlayerState.GetInstance());
		
		// Player and role are set before the final Enter call, so the start state's Enter can read
		// them.
		m_dMyPlayerBaseData.m_pPlayer = player;
		m_dMyPlayerBaseData.m_PlayerRole = role;
		
		m_pStateMachine.GetCurrentState().Enter(this);

	}
	
	/// <summary>
	/// Does nothing while the machine is null; otherwise it ticks the machine once.
	/// </summary>
	public override void Update()
	{      
		if(m_pStateMachine != null)
		{
			m_pStateMachine.Update();

			if(Player.isDebugStates)
			{
				// The RCF: label shows the sub-machine state's full ToString if a sub-machine
				// exists, else the second '.'-separated piece of the main state's name.
				if(m_dMyPlayerBaseData.m_pSubMathchine != null)
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCF:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
				}
				else
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCF:" + m_pStateMachine.GetCurrentState().ToString().Split(new char[]{'.'})[1];
				}
			}
		}
	}
	 
	/// <summary>
	/// Hands the message to the machine and returns its answer.
	/// </summary>
	public override bool HandleMessage(Telegram msg)
	{
		return m_pStateMachine.HandleMessage(msg);
	}

	public StateMachine<RightCenterForward> GetFSM()
	{
		return m_pStateMachine;
	}


    /// <summary>
    /// Every stand-position override here uses one formula: x from the base x, z from
    /// m_dPlayersLines at ZLineIndex, then runOffset added on all axes, with y not reset first.
    /// Base x 4, line value -5 and offset (0, 0, 1) give x 4, z -4.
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
        // With wingerStandEdgeMiddle 5 and XBaseBias 1, attack gives -6 for a right-region team
        // and 6 for a left one. Defence gives -4 and 4. Any other region keeps the old x.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdgeMiddle + GameRegion.XBaseBias); break;
                case team_region.left: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdgeMiddle + GameRegion.XBaseBias; break;
                default: break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdgeMiddle - GameRegion.XBaseBias; break;
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdgeMiddle - GameRegion.XBaseBias); break;
                default: break;
            }
        }

        // Syncing the source x, restoring ZLineIndex and clearing runOffset make the next
        // stand-position call return the plain base spot.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// A null machine is still written out, but CurrentState is then left untouched.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if (m_pStateMachine != null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }

    /// <summary>
    /// Needs a stored machine and state of this role's types for the casts. The state is set
    /// without the Enter call the constructor makes.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<RightCenterForward>)m_dMyPlayerBaseData.m_pStateMachine;
        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<RightCenterForward>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
