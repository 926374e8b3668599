/*
 * Runs the right-back player through a state machine typed to this class and computes that
 * player's running target from the team's line depths. The constructor configures the machine with
 * the start state as current and previous plus the global state, then enters the start state.
 * Update ticks the machine and can print the active state name on the player's label. The four
 * stand-position methods map the team line depth at ZLineIndex to an x offset from the base x
 * using the edge constants, and write runDestination plus runOffset. ResetXBaseAndZBaseStandPos
 * derives the base x from centerBackStandEdge by side and phase, and the Save/Read pair exports
 * and restores the machine and its state.
 */
using System;
/////
//右后卫
/////
using UnityEngine;

public class RightBack:MyPlayerBase
{
    /// <summary>
    /// Null means Update does nothing; ReadCurrentStateAndMachine can replace this machine with
    /// whatever the base data holds.
    /// </summary>
    private StateMachine<RightBack> m_pStateMachine;

    //后卫的走位位置x,z
    private float xPos;
    /// <summary>
    /// Scratch values that each stand-position method recomputes in full before use.
    /// </summary>
    private float zPos;

    /// <summary>
    /// Here the player and role are stored after the machine is configured, but still before Enter
    /// runs on the start state.
    /// </summary>
    public RightBack(int playerID, 
                     SoccerTeam home_team, 
                     State<RightBack> start_state,
                     Player player,
                     PlayerRole role,int standIndex,
                     int whichZLineIndex, 
                     float xBaseStandPos,
                     StandLeftOrRight _standLeftOrRight,
                      PlayerCustom playerCustom,
                     PlayerFourPosition playerFourPosition,
                     string CurrentStandPosName):
        base(playerID,player, home_team, role ,standIndex,whichZLineIndex, xBaseStandPos,_standLeftOrRight,
             playerCustom,playerFourPosition,CurrentStandPosName)
    {
        //初始化状态机
        m_pStateMachine = new StateMachine<RightBack>(this);
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(RightBackStates.GlobalPlayerState.GetInstance());

        m_dMyPlayerBaseData.m_pPlayer = player;
        m_dMyPlayerBaseData.m_PlayerRole = role;
        m_pStateMachine.GetCurrentState().Enter(this);
    }

    public override void Update()
    {
        // This guard covers a null machine loaded by ReadCurrentStateAndMachine.
        if(null != m_pStateMachine)
        {
            m_pStateMachine.Update();

            // A present sub-machine takes precedence on the label over the main machine's state.
            if(Player.isDebugStates)
            {
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RB" + ":" + 
                        m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] keeps the text after the first dot, so 'Outer.Inner' shows as
                    // 'RB:Inner'; a name with no dot would throw IndexOutOfRangeException.
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RB" + ":" + 
                        m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    /// <summary>
    /// Forwards the telegram and returns the machine's answer on whether it was handled.
    /// </summary>
    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    /// <summary>
    /// Returns the live machine that Update ticks.
    /// </summary>
    public StateMachine<RightBack> GetFSM()
    {
        return m_pStateMachine;
    }


    //设置防守时在左边位置
    public override void SetDefendLeftStandPos()
    {
        // x starts at the base x and only changes once -zPos passes CenterBackEdgeZMinPos.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Uses the edge constants rather than the middle ones: between Min and Max on the negative
        // side x ramps linearly, and beyond Max it is pinned at +CenterBackEdgeExclusionAreaX.
        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {

        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
            // The ramp is subtracted: base 12, Min 10, XLength 6, ZLength 20 and zPos -20 give 12
            // - 10*6/20 = 9.
            xPos =  m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos
                    - (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength
                    / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = GameRegion.CenterBackEdgeExclusionAreaX;
        } 

        // Only x and z are set, so runDestination.y keeps its earlier value when runOffset is
        // added.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置防守时在右边位置
    public override void SetDefendRightStandPos()
    {
        // Positive-z mirror: the ramp is added, and beyond CenterBackEdgeZMaxPos x is pinned at
        // -CenterBackEdgeExclusionAreaX.
        zPos = 
            Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {

        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
            // Base -12 with the same constants and zPos 15 gives -12 + 5*6/20 = -10.5.
            xPos = 
                m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                + (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength
                / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = -GameRegion.CenterBackEdgeExclusionAreaX;
        } 

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置进攻时在左边位置
    public override void SetAttackLeftStandPos()
    {
        // Identical to SetDefendRightStandPos: attacking on the left uses the positive-z rule.
        zPos = 
            Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {
        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
            xPos =
                m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                + (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength
                / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = -GameRegion.CenterBackEdgeExclusionAreaX;
        }
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置进攻时在右边位置
    public override void SetAttackRightStandPos()
    {
        // Identical to SetDefendLeftStandPos: attacking on the right uses the negative-z rule.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {

        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
            xPos =
                m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                - (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackEdgeXLength
                / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = GameRegion.CenterBackEdgeExclusionAreaX;
        } 

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// Base x is centerBackStandEdge with XBaseBias added when attacking and subtracted when
    /// defending, and its sign set by team region. For example, edge 12 and bias 2 give -14
    /// attacking in the right region, 14 attacking in the left, 10 defending in the left and -10
    /// defending in the right. A region matching no case leaves the value unchanged.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdge 
                                                                                    + GameRegion.XBaseBias);
                    break;

                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge 
                                                                                    + GameRegion.XBaseBias;
                    break;

            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge 
                                                                                    - GameRegion.XBaseBias;
                    break;

                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdge
                                                                                    - GameRegion.XBaseBias);
                    break;
            }
        }

        //改回base置
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // Putting ZLineIndex back to zSrcLineIndex makes later stand-position calls read the
        // original team line again.
        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        //取消偏移
        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// When the machine is null only StateMachine is written, and CurrentState keeps the caller's
    /// value.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if(null != m_pStateMachine)
        {
            CurrentState = m_pStateMachine.GetCurrentState();
        }
    }
    /// <summary>
    /// Casts the stored machine back to this class's type; a machine of another type throws
    /// InvalidCastException, and a null one leaves Update doing nothing. The state is restored
    /// without calling Enter.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<RightBack>)m_dMyPlayerBaseData.m_pStateMachine;
        if(null != m_pStateMachine)
        {
            m_pStateMachine.SetCurrentState((State<RightBack>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
