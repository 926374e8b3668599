/*
 * Runs one center-forward player through its own finite state machine and works out where that
 * player should stand. The constructor builds the machine and enters the start state, and Update
 * ticks it on each call. The stand-position methods build the run destination from the base x and
 * line index that ResetXBaseAndZBaseStandPos sets for the team's region. The save method hands the
 * machine out through ref parameters, and the read method puts it back from the base data.
 */
using UnityEngine;
using LitJson;

public class CenterForward : MyPlayerBase

{
	private StateMachine<CenterForward> m_pStateMachine;

	//constructor
	public CenterForward(int playerID,
						SoccerTeam home_team,
		                State<CenterForward> start_state,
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
			// Current and previous both begin as start_state, and the global state is a shared
			// instance taken from CenterForwardStates.
			m_pStateMachine = new StateMachine<CenterForward>(this);
			

			m_pStateMachine.SetCurrentState(start_state);
			m_pStateMachine.SetPreviousState(start_state);
			m_pStateMachine.SetGlobalState(CenterForwardStates.GlobalPlayerState.GetInstance());
			
			// Player and role are stored in the base data before Enter is called below, so the
			// start state's Enter can already read them.
			m_dMyPlayerBaseData.m_pPlayer = player;
			m_dMyPlayerBaseData.m_PlayerRole = role;
			
			m_pStateMachine.GetCurrentState().Enter(this);

		}

	/// <summary>
	/// Nothing runs while the machine is null. Otherwise the machine is ticked once, and when
	/// Player.isDebugStates is set the player's 3D text is relabelled with CF: and the active
	/// state.
	/// </summary>
	public override void Update()
	{      
		if(m_pStateMachine != null)
		{
				m_pStateMachine.Update();
				
				if(Player.isDebugStates)
				{
						// A sub-machine in the base data takes priority, and its state's full
						// ToString is shown. Otherwise the main state's name is split on '.' and
						// the second piece is kept, so a name A.B shows as B.
						if(m_dMyPlayerBaseData.m_pSubMathchine != null)
						{
							m_dMyPlayerBaseData.m_pPlayer.text3D.text = "CF:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
						}
						else
						{
							m_dMyPlayerBaseData.m_pPlayer.text3D.text = "CF:" + m_pStateMachine.GetCurrentState().ToString().Split(new char[]{'.'})[1];
						}
				}
		}
	}
	 
	public override bool HandleMessage(Telegram msg)
	{
		return m_pStateMachine.HandleMessage(msg);
	}

	public StateMachine<CenterForward> GetFSM()
	{
		return m_pStateMachine;
	}

    /// <summary>
    /// All four Set*StandPos methods here use one formula whatever the side or phase. x comes from
    /// the base x, z from the team's line value at ZLineIndex, then runOffset is added on every
    /// axis, and y is not reset first. Example: base x 2, line value 10 and offset (1, 0, -3) give
    /// x 3, z 7.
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
    /// Both branches give the same result for this role. Right-region teams get standMiddle minus
    /// XBaseBias and left-region teams get it plus XBaseBias, so standMiddle 0 and bias 1 give -1
    /// and 1. Any other region keeps the old base x.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias; break;
                case team_region.left:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias; break;
                default: break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias; break;
                case team_region.right: m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias; break;
                default: break;
            }
        }

        // Then the source copy of x is synced, the line index is restored and the offset is
        // cleared, so the next Set*StandPos call lands on the plain base spot.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// The machine is always written out, even when null; CurrentState changes only when a machine
    /// exists.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if (m_pStateMachine != null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }

    /// <summary>
    /// Both casts need objects of this role's types, and a null machine skips the state. Unlike the
    /// constructor, no Enter call follows the state change.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<CenterForward>)m_dMyPlayerBaseData.m_pStateMachine;
        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<CenterForward>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
