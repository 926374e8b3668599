/*
 * Drives one player through a StateMachine typed to this class and gives it a fixed standing
 * point. The constructor installs the start state as current and previous state, sets the global
 * state, and fills the base data before entering the start state. Update advances the machine and
 * can show its state name; HandleMessage forwards telegrams to it. The four stand-position methods
 * all compute base x on the team's current z line plus runOffset. ResetXBaseAndZBaseStandPos sets
 * that base x per side, and the save and read methods move the machine through the base data.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 
/// FileName: 左后卫的脚本
/// 
/// Function: 为了更加逼真的模拟场上的效果，为每个球员设计了几个状态，控制球员的动作，使得每个状态都自然切换
///          本文件使用到的是状态机设计模式，实现的是状态的流转以及动作的切换
/// 
/// Dependencies: 有不依赖的事件通过seting实现
/// 
/// Data: 2013/8/17
/// </summary>
public class LeftDefendingMidfielder : MyPlayerBase
{
    /// <summary>
    /// Can become null when ReadCurrentStateAndMachine loads null from the base data; Update then
    /// does nothing.
    /// </summary>
    private StateMachine<LeftDefendingMidfielder> m_pStateMachine;

    public LeftDefendingMidfielder(int playerID, SoccerTeam home_team, State<LeftDefendingMidfielder> start_state, Player player,
                             PlayerRole role, int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight,
                             PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
                             : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {
        //set up the state machine
        m_pStateMachine = new StateMachine<LeftDefendingMidfielder>(this);

        // Current and previous state both start as start_state, so a previous state exists before
        // any transition.
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(LeftDefendingMidfielderStates.GlobalPlayerState.GetInstance());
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
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "DM:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] needs a dot in the state's ToString text, or the index throws
                    // IndexOutOfRangeException.
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "DM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        // No null test here, unlike Update, so a machine must be set before messages arrive.
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<LeftDefendingMidfielder> GetFSM()
    {
        return m_pStateMachine;
    }

    /// <summary>
    /// 设置防守状态下的站位位置
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        // Example: xBaseStandPos -8, line z 5 and runOffset (0, 0, 1) give x -8 and z 6. Only x
        // and z are reassigned, so y is the earlier y plus runOffset.y.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // ZLineIndex must be a valid index into the team's m_dPlayersLines.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 设置进攻状态时的站位位置
    /// </summary>
    public override void SetAttackLeftStandPos()
    {
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 如果是进攻则设置其值
    /// </summary>
    /// <param name="isAttacting">进攻还是防守</param>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // The base x is mirrored between the halves, one XBaseBias wider in attack than in
        // defence.
        if (isAttacting)
        {
            // With midfielderStandEdgeMiddle 10 and XBaseBias 2, attack gives 12 on the right and
            // -12 on the left, and defence gives 8 and -8. A region matching neither case keeps
            // the old x.
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right://右侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdgeMiddle + GameRegion.XBaseBias;
                    break;
                case team_region.left://左侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdgeMiddle + GameRegion.XBaseBias);
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left://左侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdgeMiddle - GameRegion.XBaseBias);
                    break;
                case team_region.right://右侧
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdgeMiddle - GameRegion.XBaseBias;
                    break;
            }
        }

        // Saving x as xSrcBaseStandPos, restoring the z line and clearing runOffset means the next
        // stand-position call starts from the plain base point.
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
        // another class; null passes through.
        m_pStateMachine = (StateMachine<LeftDefendingMidfielder>)m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<LeftDefendingMidfielder>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
