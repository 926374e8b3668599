/*
 * A winger player whose behaviour runs through a generic state machine: the constructor builds and
 * enters it, Update ticks it and shows a debug label, and HandleMessage forwards telegrams to it.
 * The four stand-position overrides compute one run destination through two scratch fields from
 * the stored base x, the team's line table and a run offset. ResetXBaseAndZBaseStandPos puts the
 * base x at the winger edge, pushed further out while attacking and mirrored in sign by team side.
 * The save and read pair passes the machine and its current state through base data.
 */
using System;
using UnityEngine;

public class RightWinger : MyPlayerBase
{
    /// <summary>
    /// Update checks this for null because ReadCurrentStateAndMachine can restore a null machine
    /// from base data.
    /// </summary>
    private StateMachine<RightWinger> m_pStateMachine;

    public RightWinger(int playerID, SoccerTeam home_team, State<RightWinger> start_state, Player player, PlayerRole role, int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {
        // The global state and the base data's player and role are all set before the start
        // state's Enter runs at the end of the constructor.
        m_pStateMachine = new StateMachine<RightWinger>(this);
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(RightWingerStates.GlobalPlayerState.GetInstance());
        base.m_dMyPlayerBaseData.m_pPlayer = player;
        base.m_dMyPlayerBaseData.m_PlayerRole = role;

        m_pStateMachine.GetCurrentState().Enter(this);
    }

    public override void Update()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.Update();
            if (Player.isDebugStates)
            {
                // A sub machine's state string is shown whole; otherwise the main state's string
                // is split on '.' and the second part is shown, e.g. "Ns.Run" becomes "RW:Run".
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RW:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "RW:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<RightWinger> GetFSM()
    {
        return m_pStateMachine;
    }
    //----------------------------------------------
    private float xPos;
    /// <summary>
    /// Scratch values shared by the four stand-position methods; each call overwrites them before
    /// use.
    /// </summary>
    private float zPos;
    //--------------------------------------------------
    public override void SetDefendLeftStandPos()
    {
        // All four variants do the same work. z comes from the team's line table at ZLineIndex, x
        // from xBaseStandPos, and then the run offset is added. For example, base x 15, line z 30
        // and offset (0, 0, 3) give x 15 and z 33, with y changed only by offset.y.
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetDefendRightStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetAttackLeftStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetAttackRightStandPos()
    {
        zPos = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

        xPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = xPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = zPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    //--------------------------------------------------------
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // Attacking moves the winger 2·XBaseBias further from centre than defending. For example,
        // with edge 20 and bias 5, attacking gives x 25 on the left side and -25 on the right, and
        // defending gives 15 and -15. A region other than left or right leaves x as it was.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdge + GameRegion.XBaseBias);
                    break;
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdge + GameRegion.XBaseBias;
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.wingerStandEdge - GameRegion.XBaseBias;
                    break;
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -(GameRegion.wingerStandEdge - GameRegion.XBaseBias);
                    break;
            }
        }

        // Saving the chosen x as the source x, restoring the source line index and clearing the
        // offset means the next stand-position call yields the plain base spot.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        // With a null machine, CurrentState keeps the caller's value.
        StateMachine = m_pStateMachine;
        if(m_pStateMachine!=null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }
    public override void ReadCurrentStateAndMachine()
    {
        // The casts throw if base data holds another role's machine or state, and the restored
        // state is set without calling its Enter.
        m_pStateMachine = (StateMachine<RightWinger>)m_dMyPlayerBaseData.m_pStateMachine;
        if(m_pStateMachine!=null)
            m_pStateMachine.SetCurrentState((State<RightWinger>)m_dMyPlayerBaseData.m_dCurrentState);
    }
}
