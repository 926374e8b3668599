/*
 * Drives a right midfield player through a StateMachine that the constructor builds and enters,
 * Update ticks, and HandleMessage feeds with Telegram messages. ResetXBaseAndZBaseStandPos sets a
 * base x from midfielderStandEdge that is mirrored between the halves, and restores the source z
 * line. The four Set...StandPos methods then build runDestination from that base point plus
 * runOffset. Save and Read pass the machine and its state out through refs and back from shared
 * base data.
 */
using UnityEngine;

public class RightMidfielder : MyPlayerBase
{
    private StateMachine<RightMidfielder> m_pStateMachine;

    private float closedRadio;
    private float farestRadio;

    //pos 代表中场跑动的目的地
    private Vector3 pos = Vector3.zero;

    /// <summary>
    /// Previous state starts equal to start_state, and the global state is the
    /// RightMidfielderStates singleton.
    /// </summary>
    public RightMidfielder(int playerID, SoccerTeam home_team, State<RightMidfielder> start_state, Player player, PlayerRole role,
                             int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {

        m_pStateMachine = new StateMachine<RightMidfielder>(this);

        // 设置当前状态机器的的状态
        m_pStateMachine.SetCurrentState(start_state);

        // 设置前一个状态
        m_pStateMachine.SetPreviousState(start_state);

        // 设置全局状态
        m_pStateMachine.SetGlobalState(RightMidfielderStates.GlobalPlayerState.GetInstance());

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



        // The start state is entered only once player and role are in base data.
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
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RM:" + this.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // The label keeps the text after the first dot of the state's ToString, so
                    // that text must contain a dot.
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }


        }
    }
    #endregion

    #region C* compability
    public override bool HandleMessage(Telegram msg)
    {
        // There is no null check, unlike in Update, so a null machine throws here.
        return this.m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<RightMidfielder> GetFSM()
    {
        return this.m_pStateMachine;
    }

    /// <summary>
    /// All four Set...StandPos methods give the same result: base x, the team line z, y at 0, then
    /// runOffset. Example: x 7, line z 3 and offset (0,0,2) give (7,0,5).
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        // Assigning the whole vector first keeps runOffset from accumulating across calls.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;

    }

    public override void SetAttackLeftStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination = pos;

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// Attack uses midfielderStandEdge + XBaseBias and defence uses midfielderStandEdge -
    /// XBaseBias; the right half negates either. Example: edge 9 and bias 1 give 10 and -10 in
    /// attack, 8 and -8 in defence.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {

        if (isAttacting)
        {
            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdge + GameRegion.XBaseBias);
                    break;

                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdge + GameRegion.XBaseBias;
                    break;
            }

        }
        else
        {

            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.midfielderStandEdge - GameRegion.XBaseBias;
                    break;


                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.midfielderStandEdge - GameRegion.XBaseBias);
                    break;
            }
        }
        // If the region is neither left nor right, the old x is kept and copied as the source
        // value.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos =
this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Returning to the source z line and clearing runOffset makes later Set calls start from
        // the plain base point.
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
        // A stored machine or state of another player type makes the cast throw.
        m_pStateMachine = (StateMachine<RightMidfielder>)this.m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<RightMidfielder>)this.m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
    #endregion


}
