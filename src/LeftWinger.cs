/*
 * Runs one left-winger player through its own state machine and computes its stand position. The
 * constructor builds and enters the machine, and Update ticks it. The stand-position methods stage
 * z and x in two scratch fields before writing the run destination. ResetXBaseAndZBaseStandPos
 * sets the base x from wingerStandEdge by team region and by attack or defence. The save and read
 * methods move the machine out through ref parameters and back from the base data.
 */
using UnityEngine;
using LitJson;

public class LeftWinger : MyPlayerBase
{
	private StateMachine<LeftWinger> m_pStateMachine;
    /// <summary>
    /// Scratch values for the stand-position methods. They are overwritten on every call and are
    /// not read anywhere else here.
    /// </summary>
    private float xPos;
    private float zPos;

	
	//constructor
	public LeftWinger(int playerID,
		SoccerTeam home_team,
		State<LeftWinger> start_state,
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
		// Current and previous both start as start_state, and the global state is the shared
		// LeftWingerStates instance.
		m_pStateMachine = new StateMachine<LeftWinger>(this);

		m_pStateMachine.SetCurrentState(start_state);
		m_pStateMachine.SetPreviousState(start_state);
		m_pStateMachine.SetGlobalState(LeftWingerStates.GlobalPlayerState.GetInstance());
		
		// Player and role are written before Enter runs below, so the start state's Enter can read
		// them.
		m_dMyPlayerBaseData.m_pPlayer = player;
		m_dMyPlayerBaseData.m_PlayerRole = role;
		
		m_pStateMachine.GetCurrentState().Enter(this);

	}
	
	/// <summary>
	/// A null machine makes this a no-op; otherwise the machine is ticked once per call.
	/// </summary>
	public override void Update()
	{      
		if(m_pStateMachine != null)
		{
			m_pStateMachine.Update();

			if(Player.isDebugStates)
			{
				// The debug label is LW: plus the sub-machine state's full ToString when a
				// sub-machine exists, else the second '.'-separated piece of the main state's
				// name.
				if(m_dMyPlayerBaseData.m_pSubMathchine != null)
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LW:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
				}
				else
				{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LW:" + m_pStateMachine.GetCurrentState().ToString().Split(new char[]{'.'})[1];
				}
			}
		}
	}
	 
	/// <summary>
	/// The machine decides what to do with the message, and its result is returned as is.
	/// </summary>
	public override bool HandleMessage(Telegram msg)
	{
		return m_pStateMachine.HandleMessage(msg);
	}

	public StateMachine<LeftWinger> GetFSM()
	{
		return m_pStateMachine;
	}


    /// <summary>
    /// All four overrides compute the same thing: z from the team's line value at ZLineIndex, x
    /// from the base x, then runOffset added to every axis, with y not reset. With line value 12,
    /// base x 9 and offset (-1, 0, 0), the destination gets x 8, z 12.
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackLeftStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    #region setXBaseAndZBaseStandPos

    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // The size is wingerStandEdge plus XBaseBias in attack and minus it in defence, positive
        // for right-region teams and negative for left ones. For example, edge 8 and bias 1 give 9
        // and -9 when attacking and 7 and -7 when defending. Other regions keep the old x.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdge + GameRegion.XBaseBias; break;
                case team_region.left:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdge + GameRegion.XBaseBias); break;
                default: break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdge - GameRegion.XBaseBias); break;
                case team_region.right:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdge - GameRegion.XBaseBias; break;
                default: break;
            }
        }

        // The remaining resets sync the source x, restore ZLineIndex from zSrcLineIndex and clear
        // runOffset, so the stand methods then yield the plain base position.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }



    #endregion

    /// <summary>
    /// The machine is always handed out, null included; CurrentState is touched only when a machine
    /// exists.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if (m_pStateMachine != null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }

    /// <summary>
    /// The casts need a machine and state of this role's types, and a null machine leaves the state
    /// unset. No Enter call follows.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<LeftWinger>)m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<LeftWinger>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
