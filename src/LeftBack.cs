/*
 * Drives a left-back through a StateMachine<LeftBack> and computes its stand position in the
 * shared m_dMyPlayerBaseData, using the same construction, update, messaging and save/read flow as
 * the center-back. Its stand position differs: x starts from xBaseStandPos and is then bent by how
 * far the team's line z lies past a threshold. SetDefendLeftStandPos and SetAttackRightStandPos
 * work on the negative-z side, and the other two on the positive-z side.
 * ResetXBaseAndZBaseStandPos puts the base x farther from zero when attacking than when defending,
 * with the sign taken from the team region.
 */
using UnityEngine;

public class LeftBack : MyPlayerBase {

	private StateMachine<LeftBack>		m_pStateMachine;

	/// <summary>
	/// Scratch values for the four Set*StandPos methods; each call overwrites both before use, so
	/// nothing carries between calls.
	/// </summary>
	private float xPos, zPos;

	//--------------------------- ctor ---------------------------------------
	//------------------------------------------------------------------------
	public LeftBack(int playerID,
	                SoccerTeam home_team,
	                State<LeftBack> start_state,
	                Player player,
	                PlayerRole role,
                    int standIndex,
                    int whichZLineIndex,
                    float xBaseStandPos,
					StandLeftOrRight _standLeftOrRight,
					PlayerCustom playerCustom,
					PlayerFourPosition playerFourPosition,
                    string CurrentStandPosName)
		: base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName) {

			m_pStateMachine = new StateMachine<LeftBack>(this);
			m_pStateMachine.SetCurrentState(start_state);
			m_pStateMachine.SetPreviousState(start_state);
			m_pStateMachine.SetGlobalState(LeftBackStates.GlobalPlayerState.GetInstance());

			// Player and role are stored after the machine is built but before Enter, so the start
			// state's entry step can read them.
			m_dMyPlayerBaseData.m_pPlayer = player;
			m_dMyPlayerBaseData.m_PlayerRole = role;

			m_pStateMachine.GetCurrentState().Enter(this);
	}

	//------------------------------ Update ----------------------------------
	//------------------------------------------------------------------------
	public override void Update()
	{
		if(m_pStateMachine != null)
		{
			m_pStateMachine.Update();

			// Debug label as in CenterBack, prefixed "LB:"; the fallback shows only the second
			// '.'-separated segment of the state's ToString.
			if(Player.isDebugStates == true){
				if(m_dMyPlayerBaseData.m_pSubMathchine != null){
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LB:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
				}else{
					m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LB:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
				}   
			}
		}
	}

	//-------------------------  HandleMessage -------------------------------
	//------------------------------------------------------------------------
	public override bool HandleMessage(Telegram msg)
	{
		// Forwards the telegram to the machine and returns its result; there is no null check, so
		// a machine must be set.
		return m_pStateMachine.HandleMessage(msg);
	}
		
	//---------------------------- FSM -------------------------------
	//------------------------------------------------------------------------
	public StateMachine<LeftBack> GetFSM() {
		return m_pStateMachine;
	}
	
	//---------------------------- SetDefendLeftStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetDefendLeftStandPos()
	{
        // ZLineIndex must index into m_dPlayersLines, or the lookup throws.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Three bands on negative z. Above -CenterBackEdgeZMinPos the base x stays. Down to
        // -CenterBackEdgeZMaxPos, x grows from the base by (-z - ZMin) * XLength / ZLength, a
        // shift that is zero at the inner threshold. At or below -ZMaxPos, x is fixed at
        // -CenterBackEdgeExclusionAreaX and the base is ignored. Example with ZMin 10, XLength 4,
        // ZLength 10 and base -8: z -15 gives -8 + 5*4/10 = -6.
        if(zPos > -GameRegion.CenterBackEdgeZMinPos){
        }else if(zPos > -GameRegion.CenterBackEdgeZMaxPos){
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos + (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength / GameRegion.CenterbackEdgeZLengh;
        }else{
            xPos = -GameRegion.CenterBackEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

		// runOffset is added after the banding, so it also shifts the fixed exclusion x; y is not
		// reassigned and keeps its prior value plus runOffset.y.
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetDefendRightStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetDefendRightStandPos()
	{
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Mirror of SetDefendLeftStandPos on positive z. Below ZMinPos the base x stays; up to
        // ZMaxPos, x shrinks by (z - ZMin) * XLength / ZLength; from ZMaxPos on, x is fixed at
        // +CenterBackEdgeExclusionAreaX. Example with ZMin 10, XLength 4, ZLength 10 and base 8: z
        // 15 gives 8 - 2 = 6.
        if(zPos < GameRegion.CenterBackEdgeZMinPos){
        }else if(zPos < GameRegion.CenterBackEdgeZMaxPos){
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos - (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength / GameRegion.CenterbackEdgeZLengh;
        }else{
            xPos = GameRegion.CenterBackEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetAttackLeftStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetAttackLeftStandPos()
	{
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Same banding as SetDefendRightStandPos, on positive z.
        if(zPos < GameRegion.CenterBackEdgeZMinPos){
        }else if(zPos < GameRegion.CenterBackEdgeZMaxPos){
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos - (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength / GameRegion.CenterbackEdgeZLengh;
        }else{
            xPos = GameRegion.CenterBackEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}

	//---------------------------- SetAttackRightStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void SetAttackRightStandPos()
	{
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Same banding as SetDefendLeftStandPos, on negative z.
        if(zPos > -GameRegion.CenterBackEdgeZMinPos){
        }else if(zPos > -GameRegion.CenterBackEdgeZMaxPos){
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos + (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength / GameRegion.CenterbackEdgeZLengh;
        }else{
            xPos = -GameRegion.CenterBackEdgeExclusionAreaX;
        }

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

		m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
	}
	
	//---------------------------- ResetXBaseAndZBaseStandPos -------------------------------
	//------------------------------------------------------------------------
	public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
	{
		if(isAttacting){
			// Attacking uses centerBackStandEdge + XBaseBias and defending uses
			// centerBackStandEdge - XBaseBias; the value is positive for a right-region team and
			// negated for a left one. Example with edge 6 and bias 1: right attacking 7, right
			// defending 5, left attacking -7, left defending -5. Any other region value leaves
			// xBaseStandPos unchanged.
			switch(Team().m_dSoccerTeamData.m_pTeamRegion){
				case team_region.right:
					m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge + GameRegion.XBaseBias;
					break;
				case team_region.left:
					m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdge + GameRegion.XBaseBias);
					break;
			}
		}else{
			switch(Team().m_dSoccerTeamData.m_pTeamRegion){
				case team_region.left:
					m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdge - GameRegion.XBaseBias);
					break;
				case team_region.right:
					m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge - GameRegion.XBaseBias;
					break;
			}
		}

		// The new base becomes the source x, ZLineIndex returns to zSrcLineIndex and runOffset is
		// cleared, so the next Set*StandPos call starts from unshifted values.
		m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
		m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

		m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
	}
	
	//---------------------------- SaveCurrentStateAndMachine -------------------------------
	//------------------------------------------------------------------------
	public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
	{
		// CurrentState is written only when a machine exists; the machine reference itself is
		// written even if null.
		StateMachine = m_pStateMachine;
		
		if(m_pStateMachine != null){
			CurrentState = m_pStateMachine.GetCurrentState();
		}
	}
	
	//---------------------------- ReadCurrentStateAndMachine -------------------------------
	//------------------------------------------------------------------------
	public override void ReadCurrentStateAndMachine()
	{
		// The cast throws InvalidCastException if the stored object is another player type's
		// machine; a null stored machine skips restoring the state.
		m_pStateMachine = (StateMachine<LeftBack>)m_dMyPlayerBaseData.m_pStateMachine;
		
		if(m_pStateMachine != null){
			m_pStateMachine.SetCurrentState((State<LeftBack>)m_dMyPlayerBaseData.m_dCurrentState);
		}
	}

}
