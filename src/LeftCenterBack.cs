/*
 * Drives one centre-back player through a state machine typed to this class and works out where
 * that player should stand. The constructor builds the machine, makes the start state both current
 * and previous, installs the global state and then enters the start state. Update ticks the
 * machine and, when state debugging is on, writes the active state's name onto the player's 3D
 * label. The four SetXxxStandPos methods turn the team's line depth at this player's ZLineIndex
 * into an x offset from the base x and write runDestination plus runOffset.
 * ResetXBaseAndZBaseStandPos picks the base x by team side and phase, and the Save/Read pair hands
 * the machine and its current state out and restores them.
 */
using System;
using UnityEngine;

///
//左中后卫
///

public class LeftCenterBack:MyPlayerBase
{
    /// <summary>
    /// Machine that owns this player's states; set in the constructor and replaced by
    /// ReadCurrentStateAndMachine, and while it is null Update does nothing.
    /// </summary>
    private StateMachine<LeftCenterBack> m_pStateMachine;

    //中后卫的走位位置x,z
    private float xPos;
    /// <summary>
    /// xPos and zPos are scratch values: every SetXxxStandPos overwrites both before reading them,
    /// so nothing carries over from one call to the next.
    /// </summary>
    private float zPos;
    /// <summary>
    /// Player and role go into the base data first, and the machine is fully configured before
    /// Enter is called, so the start state is entered on a completely wired player.
    /// </summary>
    public LeftCenterBack(int playerID, 
                          SoccerTeam home_team, 
                          State<LeftCenterBack> start_state,
                          Player player,
                          PlayerRole role,int standIndex,
                          int whichZLineIndex, 
                          float xBaseStandPos,
                          StandLeftOrRight _standLeftOrRight,
                          PlayerCustom playerCustom,
                          PlayerFourPosition playerFourPosition,
                          string CurrentStandPosName) 
    : base(playerID,player, home_team, role ,standIndex,
           whichZLineIndex, xBaseStandPos,_standLeftOrRight,
           playerCustom,playerFourPosition,CurrentStandPosName )
    {
        m_dMyPlayerBaseData.m_pPlayer = player;
        m_dMyPlayerBaseData.m_PlayerRole =  role;

        //初始化状态机
        m_pStateMachine = new StateMachine<LeftCenterBack>(this);
        // Setting the start state as both current and previous leaves neither slot empty from the
        // first tick.
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);

        m_pStateMachine.SetGlobalState(LeftCenterBackStates.GlobalPlayerState.GetInstance());
        m_pStateMachine.GetCurrentState().Enter(this);
    }

    public override void Update()
    {
        // This check matters after ReadCurrentStateAndMachine, which accepts a null machine from
        // the base data.
        if(null != m_pStateMachine)
        {
            m_pStateMachine.Update();

            // The sub-machine's state takes precedence on the label whenever a sub-machine is
            // present; otherwise the main machine's state is shown.
            if(Player.isDebugStates)
            {
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCB" +":" + 
                        m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                // Split('.')[1] keeps the segment after the first dot of the state's ToString, so
                // 'Outer.Inner' shows as 'LCB:Inner'; a name with no dot would throw
                // IndexOutOfRangeException.
                m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCB" +":" + 
                    m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    /// <summary>
    /// Forwards the telegram to the machine and returns the machine's own answer on whether it was
    /// handled.
    /// </summary>
    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    /// <summary>
    /// Returns the same instance that Update ticks, so a state change made through it takes effect
    /// on the next Update.
    /// </summary>
    public StateMachine<LeftCenterBack> GetFSM()
    {
        return m_pStateMachine;
    }

    //设置防守时在左边位置
    public override void SetDefendLeftStandPos()
    {
        // Depth comes from the team's shared line table, so moving that team line moves this
        // player's target with it.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Three bands on the negative z side: shallower than CenterBackEdgeZMinPos keeps the base
        // x, between Min and Max x ramps linearly, deeper than Max pins x at
        // -CenterBackMiddleEdgeExclusionAreaX. The middle band exists only while Min is below Max.
        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
          // The ramp grows with -zPos - Min: base -6, Min 10, XLength 4, ZLength 20 and zPos -20
          // give -6 + 10*4/20 = -4.
          xPos= m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                  + (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
                  / GameRegion.CenterbackEdgeZLengh;
        }
        else
        {
            xPos = -GameRegion.CenterBackMiddleEdgeExclusionAreaX;
        }

        // Only x and z are written here, so runDestination.y keeps its earlier value before
        // runOffset is added.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;

        //偏差
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    //设置防守时在右边位置
    public override void SetDefendRightStandPos()
    {
        // Positive-z mirror of the left rule: the ramp is subtracted, and beyond
        // CenterBackEdgeZMaxPos x is pinned at +CenterBackMiddleEdgeExclusionAreaX.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
          // Base 6, Min 10, XLength 4, ZLength 20 and zPos 15 give 6 - 5*4/20 = 5.
          xPos= m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                  - (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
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

    //设置进攻时在左边位置
    public override void SetAttackLeftStandPos()
    {
        // Same bands and formula as SetDefendRightStandPos, so for this player attacking on the
        // left and defending on the right share the positive-z rule.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos < GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos < GameRegion.CenterBackEdgeZMaxPos)
        {
           xPos=  m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                    - (zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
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

    //设置进攻时在右边位置
    public override void SetAttackRightStandPos()
    {
        // Same bands and formula as SetDefendLeftStandPos, using the negative-z rule.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        if (zPos > -GameRegion.CenterBackEdgeZMinPos)
        {
            //向设定位置
        }
        else if (zPos > -GameRegion.CenterBackEdgeZMaxPos)
        {
          xPos=  m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos 
                  + (-zPos - GameRegion.CenterBackEdgeZMinPos) * GameRegion.CenterBackMiddleEdgeXLength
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
    /// <summary>
    /// Chooses the base x from phase and team side, then resets the source copies that the
    /// stand-position methods start from. A team_region matching neither case leaves xBaseStandPos
    /// unchanged.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        if (isAttacting)
        {
            // Attacking adds XBaseBias: middle 8 and bias 2 give 10 for the right region and -10
            // for the left.
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle
                                                                                    + GameRegion.XBaseBias;
                    break;

                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdgeMiddle 
                                                                                    + GameRegion.XBaseBias);
                    break;

            }
        }
        else
        {
            // Defending subtracts the bias instead: with the same numbers, -6 for the left region
            // and 6 for the right.
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.centerBackStandEdgeMiddle
                                                                                    - GameRegion.XBaseBias);
                    break;

                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle 
                                                                                    - GameRegion.XBaseBias;
                    break;

            }
        }
        //改回base置
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // Restoring ZLineIndex from zSrcLineIndex undoes any change to the line index, so the next
        // SetXxxStandPos reads the original team line.
        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;

        //取消偏移
        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// Hands out the machine and its current state through ref parameters; when the machine is
    /// null, CurrentState keeps whatever value the caller passed in.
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
    /// Inverse of the save: casts the stored object back to this class's machine. A stored machine
    /// of another type throws InvalidCastException, while a null one is accepted and Update then
    /// does nothing.
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        m_pStateMachine = (StateMachine<LeftCenterBack>)m_dMyPlayerBaseData.m_pStateMachine;
        if(null != m_pStateMachine)
        {
            // The stored state is put back directly and this method calls no Enter, so no entry
            // logic runs during the restore.
            m_pStateMachine.SetCurrentState((State<LeftCenterBack>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
