/*
 * Runs one player's state machine and places its standing point relative to the ball rather than
 * on a fixed spot. The constructor installs the start state as current and previous state and
 * enters it once the base data holds the player and role. Update and HandleMessage both work on
 * that machine. Each stand-position method starts from the base x on the team's current z line.
 * Depending on ballRegion and where the ball's x lies against the midfield edges, it pulls that
 * point toward the ball until it is closedRadio or farestRadio away, then adds runOffset.
 * ResetXBaseAndZBaseStandPos sets the base x and restores the line and offset those methods read.
 */
using UnityEngine;
using System;
using LitJson;

/// <summary>
/// 
/// FileName: 左中前卫的脚本
/// 
/// Function: 为了更加逼真的模拟场上的效果，为每个球员设计了几个状态，控制球员的动作，使得每个状态都自然切换
///          本文件使用到的是状态机设计模式，实现的是状态的流转以及动作的切换
/// 
/// Dependencies: 有不依赖的事件通过seting实现
/// 
/// Data: 2013/8/17
/// </summary>
public class LeftCenterMidfielder : MyPlayerBase
{
    //有限状态机，用于管理自己的状态，并且切换
    private StateMachine<LeftCenterMidfielder> m_pStateMachine;
    /// <summary>
    /// Radii chosen from SoccerBallData.ballRegion. A region other than 1, 2 or 3 keeps the
    /// previous call's values, and both start at 0. pos, ballPos and toBall are scratch values
    /// rewritten at the start of each stand-position call.
    /// </summary>
    private float closedRadio;
    private float farestRadio;
    //记录当前位置
    private Vector3 pos = Vector3.zero;
    //皮球的位置
    private Vector3 ballPos = Vector3.zero;
    //到球的距离
    private Vector3 toBall = Vector3.zero;

    public LeftCenterMidfielder(int playerID, SoccerTeam home_team, State<LeftCenterMidfielder> start_state, Player player,
                                  PlayerRole role, int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight,
                                  PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
                                  : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos,_standLeftOrRight, playerCustom,playerFourPosition,CurrentStandPosName)
    {
        //set up the state machine
        m_pStateMachine = new StateMachine<LeftCenterMidfielder>(this);

        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(LeftCenterMidfielderStates.GlobalPlayerState.GetInstance());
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
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCM:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] needs a dot in the state's ToString text, or the index throws
                    // IndexOutOfRangeException.
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "LCM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        // No null test here, unlike Update, so a machine must be set before messages arrive.
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<LeftCenterMidfielder> GetFSM()
    {
        return m_pStateMachine;
    }

    /// <summary>
    /// 设置防守状态下的站位位置
    /// y没有参与运算
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        //基维坐标
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // ZLineIndex must be a valid index into the team's m_dPlayersLines.
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        ballPos = SoccerBall.Pos();
        // The ball is flattened to y = 0 so that toBall and its length measure only horizontal
        // distance.
        ballPos.y = 0;
        toBall = ballPos - pos;

        // Here region 1 selects the defend radii and region 3 the attack radii;
        // SetDefendRightStandPos and SetAttackLeftStandPos use the reverse mapping.
        switch (SoccerBallData.ballRegion)
        {
            case 1:
                closedRadio = GameRegion.defendClosedDis;
                farestRadio = GameRegion.defendFarDis;
                break;
            case 2:
                closedRadio = GameRegion.middleClosedDis;
                farestRadio = GameRegion.middleFarDis;
                break;
            case 3:
                closedRadio = GameRegion.attackClosedDis;
                farestRadio = GameRegion.attackFarDis;
                break;
        }

        // The base point is kept while the ball is within closedRadio; squared lengths avoid a
        // square root. Example: base (0, 0, 0), ball (8, 0, 6), closedRadio 4. The distance is 10,
        // so pos becomes (8, 0, 6) - (0.8, 0, 0.6) * 4 = (4.8, 0, 3.6), which is 4 units from the
        // ball on the line back to the base point.
        if (toBall.sqrMagnitude > closedRadio * closedRadio)
        {
            // Anywhere left of xMidfielderRightEdge the point is pulled to closedRadio; these two
            // branches compute the same thing.
            if (ballPos.x < GameRegion.xMidfielderLeftEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else if (ballPos.x < GameRegion.xMidfielderRightEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                // From xMidfielderRightEdge rightward, farestRadio applies instead. With
                // farestRadio 12, a distance of 10 keeps the base point, while a distance of 15
                // ends the point 12 units from the ball.
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
        }
        // runOffset is added after the ball-relative pull, so it shifts the final point whether or
        // not it moved.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        ballPos = SoccerBall.Pos();
        ballPos.y = 0;
        toBall = ballPos - pos;

        // Mirrored mapping: region 3 selects the defend radii and region 1 the attack radii.
        switch (SoccerBallData.ballRegion)
        {
            case 3:
                closedRadio = GameRegion.defendClosedDis;
                farestRadio = GameRegion.defendFarDis;
                break;
            case 2:
                closedRadio = GameRegion.middleClosedDis;
                farestRadio = GameRegion.middleFarDis;
                break;
            case 1:
                closedRadio = GameRegion.attackClosedDis;
                farestRadio = GameRegion.attackFarDis;
                break;
        }

        if (toBall.sqrMagnitude > closedRadio * closedRadio)
        {
            // Here the farestRadio test applies left of xMidfielderLeftEdge, while from that edge
            // rightward the point is pulled to closedRadio.
            if (ballPos.x < GameRegion.xMidfielderLeftEdge)
            {
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
            else if (ballPos.x < GameRegion.xMidfielderRightEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
        }
        //设置站位点
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 设置进攻状态时的站位位置，暂时根据相对坐标向量算
    /// y没有参与运算
    /// </summary>
    public override void SetAttackLeftStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        ballPos = SoccerBall.Pos();
        ballPos.y = 0;
        toBall = ballPos - pos;

        // Same region mapping and edge rules as SetDefendRightStandPos.
        switch (SoccerBallData.ballRegion)
        {
            case 3:
                closedRadio = GameRegion.defendClosedDis;
                farestRadio = GameRegion.defendFarDis;
                break;
            case 2:
                closedRadio = GameRegion.middleClosedDis;
                farestRadio = GameRegion.middleFarDis;
                break;
            case 1:
                closedRadio = GameRegion.attackClosedDis;
                farestRadio = GameRegion.attackFarDis;
                break;
        }

        if (toBall.sqrMagnitude > closedRadio * closedRadio)
        {
            if (ballPos.x < GameRegion.xMidfielderLeftEdge)
            {
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
            else if (ballPos.x < GameRegion.xMidfielderRightEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
        }
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        pos.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        ballPos = SoccerBall.Pos();
        ballPos.y = 0;
        toBall = ballPos - pos;

        // Same region mapping and edge rules as SetDefendLeftStandPos.
        switch (SoccerBallData.ballRegion)
        {
            case 1:
                closedRadio = GameRegion.defendClosedDis;
                farestRadio = GameRegion.defendFarDis;
                break;
            case 2:
                closedRadio = GameRegion.middleClosedDis;
                farestRadio = GameRegion.middleFarDis;
                break;
            case 3:
                closedRadio = GameRegion.attackClosedDis;
                farestRadio = GameRegion.attackFarDis;
                break;
        }

        if (toBall.sqrMagnitude > closedRadio * closedRadio)
        {
            if (ballPos.x < GameRegion.xMidfielderLeftEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else if (ballPos.x < GameRegion.xMidfielderRightEdge)
            {
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
        }
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// 如果是进攻则设置其值
    /// </summary>
    /// <param name="isAttacting">进攻还是防守</param>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // Left-side teams get negative x, and attack and defence differ by two XBaseBias. With
        // midfielderStandEdgeMiddle 10 and XBaseBias 2, the results are 12 for right attacking,
        // -12 for left attacking, -8 for left defending and 8 for right defending. A region
        // matching neither case leaves xBaseStandPos unchanged.
        if (isAttacting)
        {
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

        // Saving x as xSrcBaseStandPos, restoring ZLineIndex from zSrcLineIndex and clearing
        // runOffset resets every input the stand-position methods read apart from the ball.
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
        // Loads from the base data fields; the casts throw InvalidCastException if they hold a
        // machine or state typed for another class, while null passes through and leaves Update
        // idle.
        m_pStateMachine = (StateMachine<LeftCenterMidfielder>)m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<LeftCenterMidfielder>)m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
}
