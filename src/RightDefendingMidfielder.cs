/*
 * Drives a right defensive midfield player through a StateMachine that the constructor builds and
 * enters, Update ticks, and HandleMessage feeds with Telegram messages. ResetXBaseAndZBaseStandPos
 * chooses the base x from attack or defence and the team's half. The four Set...StandPos methods
 * write that x and the team's line z straight into runDestination and add runOffset, without
 * looking at the ball. Save and Read hand the machine and its state out through refs and restore
 * them from shared base data.
 */
using UnityEngine;

public class RightDefendingMidfielder : MyPlayerBase
{
    private StateMachine<RightDefendingMidfielder> m_pStateMachine;
    /// <summary>
    /// Current and previous state both start as start_state. The global state is the shared
    /// RightDefendingMidfielderStates.GlobalPlayerState instance.
    /// </summary>
    public RightDefendingMidfielder(int playerID, SoccerTeam home_team, State<RightDefendingMidfielder> start_state, Player player, PlayerRole role,
                             int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {

        m_pStateMachine = new StateMachine<RightDefendingMidfielder>(this);

        // 设置当前状态机器的的状态
        m_pStateMachine.SetCurrentState(start_state);

        // 设置前一个状态
        m_pStateMachine.SetPreviousState(start_state);

        // 设置全局状态
        m_pStateMachine.SetGlobalState(RightDefendingMidfielderStates.GlobalPlayerState.GetInstance());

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



        // Enter runs after the player and role have been written into base data.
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
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "DM:" + this.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] needs at least one dot in the state's ToString, or the
                    // indexing throws.
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "DM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }


        }
    }
    #endregion

    #region C* compability
    public StateMachine<RightDefendingMidfielder> GetFSM()
    {
        return this.m_pStateMachine;
    }


    public override bool HandleMessage(Telegram msg)
    {
        // A null machine makes this throw, because only Update checks for null.
        return this.m_pStateMachine.HandleMessage(msg);
    }

    /// <summary>
    /// Only x and z of runDestination are overwritten, so its y carries over from the earlier value
    /// before runOffset is added. All four Set methods produce the same point. Example: x -4, line
    /// z 9 and offset (1,0,1) give x -3 and z 10.
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // ZLineIndex must index a valid entry of the team's m_dPlayersLines.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetDefendRightStandPos()
    {
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;

    }

    public override void SetAttackLeftStandPos()
    {
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    public override void SetAttackRightStandPos()
    {
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }

    /// <summary>
    /// The base x is mirrored between the halves, one XBaseBias wider in attack than in defence.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {

        // Example: midfielderStandEdgeMiddle 6 and XBaseBias 2 give 8 on the left half and -8 on
        // the right in attack, and 4 and -4 in defence. Attack and defence therefore differ by 2 *
        // XBaseBias.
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
        // If the region is neither left nor right, the previous xBaseStandPos is left in place and
        // copied.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos =
this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Restoring the source z line and zeroing runOffset means the next Set call starts from
        // the plain base point.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = this.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;

    }

    /// <summary>
    /// CurrentState is assigned only when a machine exists; otherwise the caller's value stays.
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
        // The machine and state come from base-data fields. An object built for another player
        // type makes these casts throw InvalidCastException.
        m_pStateMachine = (StateMachine<RightDefendingMidfielder>)this.m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<RightDefendingMidfielder>)this.m_dMyPlayerBaseData.m_dCurrentState);
        }
    }
    #endregion
}
