/*
 * Drives a center-back through a StateMachine<CenterBack> and computes its stand position in the
 * shared m_dMyPlayerBaseData. The constructor fills the base data and enters the start state.
 * Update then ticks the machine, and HandleMessage routes telegrams into it.
 * ResetXBaseAndZBaseStandPos picks a base x from the team region and restores the line index and
 * offset; after that, any Set*StandPos override writes runDestination. SaveCurrentStateAndMachine
 * hands the machine and its state out by reference, and ReadCurrentStateAndMachine takes them back
 * from the base data.
 */
using UnityEngine;

public class CenterBack : MyPlayerBase {

	/// <summary>
	/// Replaced wholesale by ReadCurrentStateAndMachine and may then be null, which Update and
	/// SaveCurrentStateAndMachine check for.
	/// </summary>
	private StateMachine<CenterBack>	m_pStateMachine;

	//--------------------------- ctor ---------------------------------------
	//------------------------------------------------------------------------
	public CenterBack(int playerID,
	                  SoccerTeam home_team,
	                  State<CenterBack> start_state,
	                  Player player,
	                  PlayerRole role,
                      int standIndex,
                      int whichZLineIndex,
                      float xBaseStandPos,
					  StandLeftOrRight _standLeftOrRight,
					  PlayerCustom playerCustom,
					  PlayerFourPosition playerFourPosition,
                      string CurrentStandPosName)
		: base(playerID,player,home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName) {
			// Player and role are stored before the machine is built, so the start state's Enter
			// at the end can already read them.
			m_dMyPlayerBaseData.m_pPlayer = player;
			m_dMyPlayerBaseData.m_PlayerRole = role;

			m_pStateMachine = new StateMachine<CenterBack>(this);
			m_pStateMachine.SetCurrentState(start_state);
			m_pStateMachine.SetPreviousState(start_state);
			m_pStateMachine.SetGlobalState(CenterBackStates.GlobalPlayerState.GetInstance());

			m_pStateMachine.GetCurrentState().Enter(this);
	}

	//------------------------------ Update ----------------------------------
	//------------------------------------------------------------------------
	public override void Update()
	{
		if(m_pStateMachine != null)
		{
			m_pStateMachine.Update();

			// With a sub machine present, its state's full ToString is shown; otherwise only the
			// second '.'-separated segment of the main state's ToString appears, so "A.B" shows as
			// "CB:B".
			if(Player.isDebugStates == true){
				if(m_dMyPlayerBaseData.m_pSubMathchine != null){
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "CB:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
				}else{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "CB:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
				}
			}
		}
	}

	//-------------------------  HandleMessage -------------------------------
	//------------------------------------------------------------------------
	public override bool HandleMessage(Telegram msg)
	{
		// Forwards to the machine with no null check, so a machine must be set whenever a telegram
		// arrives.
		return m_pStateMachine.HandleMessage(msg);
	}
		
	//---------------------------- FSM -------------------------------
	//------------------------------------------------------------------------
	public StateMachine<CenterBack> GetFSM() {
		return m_pStateMachine;
	}

	//---------------------------- SetDefendLeftStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetDefendLeftStandPos()
	{
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetDefendRightStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetDefendRightStandPos()
	{
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetAttackLeftStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetAttackLeftStandPos()
	{
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetAttackRightStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetAttackRightStandPos()
	{
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- ResetXBaseAndZBaseStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
	{
		if(isAttacting){
			// Both branches yield the same value, so isAttacting has no effect here. A right
			// region gives standMiddle - XBaseBias and a left region gives standMiddle +
			// XBaseBias; with standMiddle 0 and bias 1.5 these are -1.5 and 1.5. Any other region
			// value leaves xBaseStandPos unchanged.
			switch(Team().m_dSoccerTeamData.m_pTeamRegion){
			case team_region.right:
				m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
				break;
			case team_region.left:
				m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
				break;
			}
		}else{
			switch(Team().m_dSoccerTeamData.m_pTeamRegion){
			case team_region.left:
				m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
				break;
			case team_region.right:
				m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
				break;
			}
		}

		// The new base becomes the source x, ZLineIndex returns to zSrcLineIndex and runOffset is
		// cleared, so the next Set*StandPos call yields the unshifted base position.
		m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

		m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
	}

	//---------------------------- SaveCurrentStateAndMachine -------------------------------
	//------------------------------------------------------------------------
	public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
	{
		// The machine reference is written even when null; CurrentState is written only when a
		// machine exists, otherwise the caller's value stays.
		StateMachine = m_pStateMachine;

		if(m_pStateMachine != null){
			CurrentState = m_pStateMachine.GetCurrentState();
		}
	}

	//---------------------------- ReadCurrentStateAndMachine -------------------------------
	//------------------------------------------------------------------------
	public override void ReadCurrentStateAndMachine()
	{
		// Throws InvalidCastException if the stored object is a machine for another player type;
		// when it is null, the stored state is not applied.
		m_pStateMachine = (StateMachine<CenterBack>)m_dMyPlayerBaseData.m_pStateMachine;

		if(m_pStateMachine != null){
			m_pStateMachine.SetCurrentState((State<CenterBack>)m_dMyPlayerBaseData.m_dCurrentState);
		}
	}

}
