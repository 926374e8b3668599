/*
 * Drives a right-centre midfield player whose stand point follows the ball. The StateMachine is
 * built and entered in the constructor, ticked by Update and fed Telegram messages by
 * HandleMessage. ResetXBaseAndZBaseStandPos sets a base x that is mirrored between the halves.
 * Each Set...StandPos starts from that base point and picks a near and a far radius from the
 * ball's region. It may then pull the point onto the line towards the ball before adding
 * runOffset. Save and Read pass the machine and its state through refs and shared base data.
 */
using UnityEngine;

public class RightCenterMidfielder : MyPlayerBase
{
    private StateMachine<RightCenterMidfielder> m_pStateMachine;
    /// <summary>
    /// These radii are fields. When ballRegion is not 1, 2 or 3, the values from the previous call
    /// are reused, or 0 before any call.
    /// </summary>
    private float closedRadio;
    private float farestRadio;

    //pos 代表中场跑动的目的地
    private Vector3 pos = Vector3.zero;
    /// <summary>
    /// These are scratch fields, overwritten on every Set...StandPos call. pos keeps y at 0 because
    /// the ball's y is cleared before any subtraction.
    /// </summary>
    private Vector3 ballPos = Vector3.zero;
    private Vector3 toBall = Vector3.zero;

    /// <summary>
    /// Previous state starts equal to start_state, and the global state is the
    /// RightCenterMidfielderStates singleton.
    /// </summary>
    public RightCenterMidfielder(int playerID, SoccerTeam home_team, State<RightCenterMidfielder> start_state, Player player, PlayerRole role,
                             int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {

        m_pStateMachine = new StateMachine<RightCenterMidfielder>(this);

        // 设置当前状态机器的的状态
        m_pStateMachine.SetCurrentState(start_state);

        // 设置前一个状态
        m_pStateMachine.SetPreviousState(start_state);

        // 设置全局状态
        m_pStateMachine.SetGlobalState(RightCenterMidfielderStates.GlobalPlayerState.GetInstance());

        /**
          * 因为已经在MyPlayerBase中把玩家的信息保存下来,但是为了更加方便的操作
          * 这里单独把player保存下来
          */
        this.m_dMyPlayerBaseData.m_pPlayer = player;


        /**
          * 因为已经在MyPlayerBase中把球员的角色信息保存下来,但是为了更加方便的操作
          * 这里单独把角色信息保存下来
          */
        this.m_dMyPlayerBaseData.m_PlayerRole = role;



        // Enter is called only after the player and role are stored in base data.
        this.m_pStateMachine.GetCurrentState().Enter(this);

    }

    #region C# compability
    public override void Update()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.Update();

            if (Player.isDebugStates)
            {/**
                  * 测试当前的状态
                  */

                if (this.m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCM:" + this.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // The state's ToString must contain a dot; index 1 is the text after the first
                    // dot.
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RCM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }


        }
    }
    #endregion

    #region C* compability
    public override bool HandleMessage(Telegram msg)
    {
        // There is no null check here, unlike in Update.
        return this.m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<RightCenterMidfielder> GetFSM()
    {
        return this.m_pStateMachine;
    }

    /// <summary>
    /// Distances run along the ground from the base point (xBaseStandPos, team line z) to the ball.
    /// If the ball is within closedRadio, the base point is kept. With the ball left of
    /// xMidfielderLeftEdge, the point moves only when the ball is beyond farestRadio, stopping
    /// farestRadio short of it. In the other zones it stops closedRadio short of the ball, on the
    /// line from the base to the ball.
    /// </summary>
    public override void SetDefendLeftStandPos()
    {

        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        ballPos = SoccerBall.Pos();
        // Clearing the ball's height keeps toBall, and so the resulting point, flat on the pitch.
        ballPos.y = 0.0f;
        toBall = ballPos - pos;
        //先更新半径
        switch (SoccerBallData.ballRegion)
        {
            // In this method region 1 selects the defend radii and region 3 the attack radii.
            // SetDefendRightStandPos and SetAttackLeftStandPos use the reverse mapping.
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

        // Squared lengths are compared, so no square root is taken. Example: base (0,0,0), ball
        // (10,0,0) and closedRadio 3 give 100 > 9, so pos becomes (10,0,0) - (1,0,0)*3 = (7,0,0).
        if (toBall.sqrMagnitude > closedRadio * closedRadio)
        {
            if (ballPos.x < GameRegion.xMidfielderLeftEdge)
            {
                /*防守状态按着基础点跑*/
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    // Example: base (0,0,0), ball (-20,0,0) and farestRadio 8 give 400 > 64, so
                    // pos = (-20,0,0) - (-1,0,0)*8 = (-12,0,0). While the ball is between the two
                    // radii, the base point stays.
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
            else
            {
                // The middle zone and the zone right of xMidfielderRightEdge give the same result:
                // closedRadio short of the ball.
                if (ballPos.x < GameRegion.xMidfielderRightEdge)
                {
                    /*防守状态按着基础点跑*/
                    pos = ballPos - toBall.normalized * closedRadio;
                }
                else
                {
                    /*防守状态按着基础点跑*/
                    pos = ballPos - toBall.normalized * closedRadio;
                }
            }
        }

        // runOffset is added after the ball-based placement, so it can move the point off the line
        // to the ball.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// This mirrors SetDefendLeftStandPos. The farestRadio rule applies when the ball is at or
    /// right of xMidfielderRightEdge. The left and middle zones stop closedRadio from the ball.
    /// </summary>
    public override void SetDefendRightStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        ballPos = SoccerBall.Pos();
        ballPos.y = 0.0f;
        toBall = ballPos - pos;
        //先更新半径
        switch (SoccerBallData.ballRegion)
        {
            // Reverse mapping: region 3 uses the defend radii and region 1 the attack radii.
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
                /*防守状态按着基础点跑*/
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                if (ballPos.x < GameRegion.xMidfielderRightEdge)
                {
                    /*防守状态按着基础点跑*/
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
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// This uses the same zone rules and region mapping as SetDefendRightStandPos.
    /// </summary>
    public override void SetAttackLeftStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        ballPos = SoccerBall.Pos();
        ballPos.y = 0.0f;
        toBall = ballPos - pos;
        //先更新半径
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
                pos = ballPos - toBall.normalized * closedRadio;
            }
            else
            {
                if (ballPos.x < GameRegion.xMidfielderRightEdge)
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
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// This uses the same zone rules and region mapping as SetDefendLeftStandPos.
    /// </summary>
    public override void SetAttackRightStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        ballPos = SoccerBall.Pos();
        ballPos.y = 0.0f;
        toBall = ballPos - pos;
        //先更新半径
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
                if (toBall.sqrMagnitude > farestRadio * farestRadio)
                {
                    pos = ballPos - toBall.normalized * farestRadio;
                }
            }
            else
            {
                if (ballPos.x < GameRegion.xMidfielderRightEdge)
                {
                    pos = ballPos - toBall.normalized * closedRadio;
                }
                else
                {
                    pos = ballPos - toBall.normalized * closedRadio;
                }
            }
        }

        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// Attacking widens the base x by XBaseBias and defending narrows it; the right half negates
    /// the result. Example: midfielderStandEdgeMiddle 6 and XBaseBias 2 give 8 and -8 in attack, 4
    /// and -4 in defence.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {

        if (isAttacting)
        {
            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdgeMiddle + GameRegion.XBaseBias);
                    break;

                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdgeMiddle + GameRegion.XBaseBias;
                    break;
            }

        }
        else
        {

            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdgeMiddle - GameRegion.XBaseBias;
                    break;


                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdgeMiddle - GameRegion.XBaseBias);
                    break;
            }
        }
        // If the region is neither left nor right, the old xBaseStandPos is kept and copied.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos =
this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Resetting the z line and clearing runOffset means offsets from earlier play do not carry
        // into the new base point.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = this.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;

    }

    /// <summary>
    /// With a null machine, CurrentState keeps the caller's value.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if (m_pStateMachine != null)
        {
            CurrentState = m_pStateMachine.GetCurrentState();
        }
    }

    public override void ReadCurrentStateAndMachine()
    {
        // A stored machine or state of another player type makes these casts throw.
        m_pStateMachine = (StateMachine<RightCenterMidfielder>)this.m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<RightCenterMidfielder>)this.m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
    #endregion


}
