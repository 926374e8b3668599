/*
 * Drives one player through a StateMachine typed to this class and gives it a fixed standing point
 * at the side of the midfield. The constructor installs the start state as current and previous
 * state and enters it once the base data holds the player and role. Update and HandleMessage both
 * act on that machine. All four stand-position methods build the point from the base x and the
 * team's current z line plus runOffset. ResetXBaseAndZBaseStandPos sets that base x from the
 * team's side and attack or defence.
 */
using UnityEngine;
using System;
using LitJson;

/// <summary>
/// 
/// FileName: 左前卫的脚本
/// 
/// Function: 为了更加逼真的模拟场上的效果，为每个球员设计了几个状态，控制球员的动作，使得每个状态都自然切换
///          本文件使用到的是状态机设计模式，实现的是状态的流转以及动作的切换
/// 
/// Dependencies: 有不依赖的事件通过seting实现
/// 
/// Data: 2013/8/17
/// </summary>
public class LeftMidfielder : MyPlayerBase
{
    //有限状态机，用于管理自己的状态，并且切换
    private StateMachine<LeftMidfielder> m_pStateMachine;
    private float closedRadio;
    private float farestRadio;
    //记录当前位置
    private Vector3 pos = Vector3.zero;

    public LeftMidfielder(int playerID, SoccerTeam home_team, State<LeftMidfielder> start_state, Player player,
                                  PlayerRole role, int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight,
                                  PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
                                  : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {
        //set up the state machine
        m_pStateMachine = new StateMachine<LeftMidfielder>(this);

        m_pStateMachine.SetCurrentState(start_state);
        // Current and previous state both start as start_state, so a previous state exists before
        // any transition.
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(LeftMidfielderStates.GlobalPlayerState.GetInstance());
        // Player and role are stored before the start state's Enter runs below, so Enter already
        // sees them.
        m_dMyPlayerBaseData.m_pPlayer = player;
        m_dMyPlayerBaseData.m_PlayerRole = role;

        /*这样做就OK了*/
        m_pStateMachine.GetCurrentState().Enter(this);
    }


    public override void Update()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.Update();
            // With Player.isDebugStates on, the 3D text shows the sub-machine's state when one is
            // set, else the main machine's.
            if (Player.isDebugStates)
            {
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LM:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] needs a dot in the state's ToString text, or the index throws
                    // IndexOutOfRangeException.
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        // No null test here, unlike Update, so a machine must be set before messages arrive.
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<LeftMidfielder> GetFSM()
    {
        return m_pStateMachine;
    }

    /// <summary>
    /// 设置防守状态下的站位位置
    /// y没有参与运算
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        //**基维坐标**//
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // pos.y is never assigned in this class, so it stays 0 and the destination is
        // (xBaseStandPos, 0, line z) + runOffset. Example: x 5, line z 20 and runOffset (0, 0, -1)
        // give (5, 0, 19). ZLineIndex must be a valid index into m_dPlayersLines.
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        // runDestination is replaced as a whole, so nothing from an earlier destination carries
        // over.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 设置进攻状态时的站位位置
    /// y没有参与运算
    /// </summary>
    public override void SetAttackLeftStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 如果是进攻则设置其值
    /// </summary>
    /// <param name="isAttacting">进攻还是防守</param>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // Left-side teams get negative x. With midfielderStandEdge 15 and XBaseBias 2, the results
        // are 17 for right attacking, -17 for left attacking, -13 for left defending and 13 for
        // right defending. A region matching neither case keeps the old x.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right://右侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdge + GameRegion.XBaseBias;
                    break;
                case team_region.left://左侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdge + GameRegion.XBaseBias);
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left://左侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdge - GameRegion.XBaseBias);
                    break;
                case team_region.right://右侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdge - GameRegion.XBaseBias;
                    break;
            }
        }

        // Saving x as xSrcBaseStandPos, restoring ZLineIndex and clearing runOffset resets every
        // input the stand-position methods read.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// 把状态机和当前状态保存至此
    /// </summary>
    /// <param name="StateMachine"></param>
    /// <param name="CurrentState"></param>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        // StateMachine is always overwritten, even with null; CurrentState is left untouched when
        // there is no machine.
        StateMachine = m_pStateMachine;

        if (m_pStateMachine != null)
        {
            CurrentState = m_pStateMachine.GetCurrentState();
        }
    }

    /// <summary>
    /// 从本类中把状态机和当前状态读取出来
    /// </summary>
    public override void ReadCurrentStateAndMachine()
    {
        // The casts throw InvalidCastException if the base data holds a machine or state typed for
        // another class; null passes through and leaves Update idle.
        m_pStateMachine = (StateMachine<LeftMidfielder>)m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<LeftMidfielder>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
