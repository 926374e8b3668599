/*
 * Drives the right centre-back through a state machine typed to this class and places it using the
 * centre-back middle constants. Construction wires the base data and the start, previous and
 * global states, then enters the start state. Update ticks the machine and can label the player
 * with its state. Each stand-position method maps the team line depth at ZLineIndex to an x by a
 * three-band rule and writes runDestination plus runOffset; its signs mirror the left
 * centre-back's, pushing x the opposite way on each z side. ResetXBaseAndZBaseStandPos sets the
 * base x per side and phase, Save hands out the machine and current state, and Read restores them
 * from the base data.
 */
using System;
using UnityEngine;

///
//右中后卫
///

public class RightCenterBack:MyPlayerBase
{
    /// <summary>
    /// While this is null, Update does nothing; ReadCurrentStateAndMachine may replace it with the
    /// machine held in the base data.
    /// </summary>
    private StateMachine<RightCenterBack> m_pStateMachine;

    //中后卫的走位位置x,z
    private float xPos;
    /// <summary>
    /// Scratch values, fully overwritten by every stand-position method.
    /// </summary>
    private float zPos;
    /// <summary>
    /// The base data is filled and the machine configured before Enter is called on the start
    /// state, which is also stored as the previous state.
    /// </summary>
    public RightCenterBack(int playerID, 
                           SoccerTeam home_team, 
                           State<RightCenterBack> start_state,
                           Player player,
                           PlayerRole role,int standIndex,
                           int whichZLineIndex, 
                           float xBaseStandPos,
                           StandLeftOrRight _standLeftOrRight,
                           PlayerCustom playerCustom,
                           PlayerFourPosition playerFourPosition,
                           string CurrentStandPosName):
        base(playerID,player, home_team, role ,standIndex,whichZLineIndex, xBaseStandPos,_standLeftOrRight,
             playerCustom ,playerFourPosition,CurrentStandPosName)
    {
        m_dMyPlayerBaseData.m_pPlayer = player;
        m_dMyPlayerBaseData.m_PlayerRole = role;

        //初始化状态机
        m_pStateMachine = new StateMachine<RightCenterBack>(this);
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);

        m_pStateMachine.SetGlobalState(RightCenterBackStates.GlobalPlayerState.GetInstance());
        m_pStateMachine.GetCurrentState().Enter(this);
    }

    public override void Update()
    {
        // This guard protects against a null machine loaded by ReadCurrentStateAndMachine.
        if(null != m_pStateMachine)
        {
            m_pStateMachine.Update();

            // A present sub-machine's state is shown in preference to the main machine's.
            if(Player.isDebugStates)
            {
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCB" + ":" +
                        m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] keeps the part after the first dot, so 'Outer.Inner' shows as
                    // 'RCB:Inner'; a name with no dot would throw IndexOutOfRangeException.
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCB" + ":" + 
                        m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    /// <summary>
    /// Returns the machine's answer on whether the telegram was handled.
    /// </summary>
    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    /// <summary>
    /// Returns the same machine instance that Update ticks.
    /// </summary>
    public StateMachine<RightCenterBack> GetFSM()
    {
        return m_pStateMachine;
    }

    //设置防守时在左边位置
    public override void SetDefendLeftStandPos()
    {
        // Depth comes from the team's line table at ZLineIndex, and x starts from the base x.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Negative-z bands: shallower than CenterBackEdgeZMinPos keeps the base x, up to Max the
        // ramp is subtracted, and deeper than Max x is pinned at
        // +CenterBackMiddleEdgeExclusionAreaX.
        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
            // Base 6, Min 10, XLength 4, ZLength 20 and zPos -20 give 6 - 10*4/20 = 4.
            xPos= m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                    - (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
                    / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = GameRegion.CenterBackMiddleEdgeExclusionAreaX;
        }

        // Only x and z are written; runDestination.y is left as it was before runOffset is added.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置防守时在右边位置
    public override void SetDefendRightStandPos()
    {
        // Positive-z bands mirror the left rule: the ramp is added, and beyond Max x is pinned at
        // -CenterBackMiddleEdgeExclusionAreaX.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
            // Base -6 with the same constants and zPos 15 gives -6 + 5*4/20 = -5.
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                   + (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
                     / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = -GameRegion.CenterBackMiddleEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置进攻时在左边位置
    public override void SetAttackLeftStandPos()
    {
        // Same bands and formula as SetDefendRightStandPos.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                    + (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
                    / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = -GameRegion.CenterBackMiddleEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置进攻时在右边位置
    public override void SetAttackRightStandPos()
    {
        // Same as SetDefendLeftStandPos; the first branch reassigns the base x already loaded, so
        // it leaves the value unchanged.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
            xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                    - (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
                    / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = GameRegion.CenterBackMiddleEdgeExclusionAreaX;
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// Base x is centerBackStandEdgeMiddle with XBaseBias added when attacking and subtracted when
    /// defending, with the opposite sign to the left centre-back for the same region. A region
    /// matching no case leaves the value unchanged.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        if (isAttacting)
        {
            // Middle 8 and bias 2 give -10 attacking in the right region and 10 in the left.
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdgeMiddle 
                                                                                    + GameRegion.XBaseBias);
                    break;

                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle 
                                                                                    + GameRegion.XBaseBias;
                    break;
                }
        }
        else
        {
            // With the same numbers, defending gives 6 in the left region and -6 in the right.
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle 
                                                                                    - GameRegion.XBaseBias;
                    break;

                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdgeMiddle 
                                                                                    - GameRegion.XBaseBias);
                    break;
            }
        }

        // The source copies are reset so later stand-position calls start from this base x and the
        // original line index.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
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
    /// InvalidCastException, and a null one is accepted.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<RightCenterBack>)m_dMyPlayerBaseData.m_pStateMachine;
        if(null != m_pStateMachine)
        {
            // The stored state is reinstated without this method calling Enter on it.
            m_pStateMachine.SetCurrentState((State<RightCenterBack>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
