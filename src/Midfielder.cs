/*
 * Drives a midfield player through a StateMachine that the constructor builds and enters, Update
 * ticks, and HandleMessage feeds with Telegram messages. ResetXBaseAndZBaseStandPos picks the base
 * x from the team's half and restores the source z line. The four Set...StandPos methods then turn
 * that base into runDestination. SaveCurrentStateAndMachine hands the machine and its state out
 * through ref arguments, and ReadCurrentStateAndMachine takes them back from shared base data.
 */
using UnityEngine;

public class Midfielder : MyPlayerBase
{
    /// <summary>
    /// ReadCurrentStateAndMachine can replace this with the machine stored in base data. Update
    /// does nothing while it is null.
    /// </summary>
    private StateMachine<Midfielder> m_pStateMachine;
    private float closedRadio;

    //pos 代表中场跑动的目的地
    private Vector3 pos = Vector3.zero;

    /// <summary>
    /// Current and previous state both start as start_state, so the machine has a non-null previous
    /// state from the start. The global state is the shared MidfielderStates.GlobalPlayerState
    /// instance.
    /// </summary>
    public Midfielder(int playerID, SoccerTeam home_team, State<Midfielder> start_state, Player player, PlayerRole role,
                             int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {

        m_pStateMachine = new StateMachine<Midfielder>(this);

        // 设置当前状态机器的的状态
        m_pStateMachine.SetCurrentState(start_state);

        // 设置前一个状态
        m_pStateMachine.SetPreviousState(start_state);

        // 设置全局状态
        m_pStateMachine.SetGlobalState(MidfielderStates.GlobalPlayerState.GetInstance());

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



        // Enter runs last, after the player and role are in base data, so the start state sees a
        // fully set up player.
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
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "MF:" + this.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    // Split('.')[1] keeps the text between the first and second dot of the state's
                    // ToString. That string must contain at least one dot, or the indexing throws.
                    this.m_dMyPlayerBaseData.m_pPlayer.text3D.text = "MF:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }


        }
    }
    #endregion

    #region C* compability
    public override bool HandleMessage(Telegram msg)
    {
        // Unlike Update, this forwards without a null check, so a message arriving while the
        // machine is null throws.
        return this.m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<Midfielder> GetFSM()
    {
        return this.m_pStateMachine;
    }

    /// <summary>
    /// All four Set...StandPos methods compute the same point: base x, the team line z at
    /// ZLineIndex, y at 0, plus runOffset. Attack, defence and side only matter through what the
    /// reset stored. Example: x 5, line z 12 and offset (1,0,-2) give (6,0,10).
    /// </summary>
    public override void SetDefendLeftStandPos()
    {
        pos.x = this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        pos.z = this.Team().m_dSoccerTeamData.m_dPlayersLines[this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        // The whole vector is assigned first, so runOffset is added to a fresh point and does not
        // pile onto the last destination.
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
    /// The same x is chosen whether attacking or not: standMiddle + XBaseBias on the right half,
    /// standMiddle - XBaseBias on the left. Example: standMiddle 0 and XBaseBias 3 give 3 and -3.
    /// </summary>
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {

        if (isAttacting)
        {
            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
                    break;

                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
                    break;
            }

        }
        else
        {

            switch (this.Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
                    break;


                case team_region.right:
                    this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
                    break;
            }
        }
        // If the region is neither left nor right, xBaseStandPos keeps its old value, and that
        // value is what gets copied here.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos =
this.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        // Returning to the source z line and clearing runOffset makes the next Set...StandPos call
        // start from the plain base point.
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = this.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        this.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;

    }

    /// <summary>
    /// CurrentState is written only when a machine exists. Otherwise it keeps whatever value the
    /// caller passed in.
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
        // Reads from base-data fields, not from the save call's refs. A stored machine or state of
        // another player type makes the cast throw InvalidCastException.
        m_pStateMachine = (StateMachine<Midfielder>)this.m_dMyPlayerBaseData.m_pStateMachine;

        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState((State<Midfielder>)this.m_dMyPlayerBaseData.m_dCurrentState);
        }
    }


    #endregion


}
