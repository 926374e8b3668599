/*
 * A player type whose behaviour runs through a generic state machine: the constructor builds and
 * enters it, Update ticks it, and HandleMessage forwards telegrams to it. The four stand-position
 * overrides all compute one run destination from the stored base x, the team's line table and a
 * run offset. ResetXBaseAndZBaseStandPos chooses a base x by team side and clears any shift. The
 * save and read pair passes the machine and its current state out through base data and restores
 * them later.
 */
using System;
using UnityEngine;

public class AttackingMidfielder : MyPlayerBase
{
    /// <summary>
    /// Update checks this for null because ReadCurrentStateAndMachine can restore a null machine
    /// from base data.
    /// </summary>
    private StateMachine<AttackingMidfielder> m_pStateMachine;
    public AttackingMidfielder(int playerID, SoccerTeam home_team, State<AttackingMidfielder> start_state, Player player, PlayerRole role, int standIndex, int whichZLineIndex, float xBaseStandPos, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, whichZLineIndex, xBaseStandPos, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {
        // The global state and the base data's player and role are all set before the start
        // state's Enter runs at the end of the constructor, so Enter sees a fully wired player.
        m_pStateMachine = new StateMachine<AttackingMidfielder>(this);
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(AttackingMidfielderStates.GlobalPlayerState.GetInstance());
        base.m_dMyPlayerBaseData.m_pPlayer = player;
        base.m_dMyPlayerBaseData.m_PlayerRole = role;

        m_pStateMachine.GetCurrentState().Enter(this);
    }

    public override void Update()
    {
        //球员一切对于当前情况的选择。
        if (m_pStateMachine != null)
        {
            m_pStateMachine.Update();
            if (Player.isDebugStates)
            {
                // With a sub machine present, its state string is shown whole; otherwise the main
                // state's string is split on '.' and the second part is shown, e.g. "Ns.Idle"
                // becomes "AM:Idle".
                if (m_dMyPlayerBaseData.m_pSubMathchine != null)
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "AM:" + m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState().ToString();
                }
                else
                {
                    m_dMyPlayerBaseData.m_pPlayer.text3D.text = "AM:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
                }
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<AttackingMidfielder> GetFSM()
    {
        return m_pStateMachine;
    }
    //--------------------------------------------------
    public override void SetDefendLeftStandPos()
    {
        // All four stand-position overrides compute the same thing. x comes from xBaseStandPos, z
        // comes from the team's line table at ZLineIndex, and then the whole run offset is added,
        // so y keeps its old value plus offset.y. For example, base x 5, line z 20 and offset (1,
        // 0, -2) give x 6 and z 18.
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetDefendRightStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetAttackLeftStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    public override void SetAttackRightStandPos()
    {
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination.z = Team().m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
        m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination += m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset;
    }
    //--------------------------------------------------------
    public override void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {
        // Each side gets the same x whether attacking or not: right is standMiddle plus XBaseBias
        // and left is standMiddle minus it. A region other than left or right matches no case and
        // leaves xBaseStandPos as it was.
        if (isAttacting)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
                    break;
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle - GameRegion.XBaseBias;
                    break;
                case team_region.right:
                    m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle + GameRegion.XBaseBias;
                    break;
            }
        }
        // Recording the chosen x as the source x, restoring the source line index and clearing the
        // offset means the next Set*StandPos call yields the plain base spot with no leftover
        // shift.
        m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;

        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
        m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
    }

    /// <summary>
    /// Hands out the machine and its current state through ref parameters; with a null machine,
    /// CurrentState keeps whatever the caller passed in.
    /// </summary>
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        StateMachine = m_pStateMachine;
        if(m_pStateMachine!=null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }
    public override void ReadCurrentStateAndMachine()
    {
        // Restores from the base data fields. The casts throw if those fields hold another player
        // type's machine or state, and the restored state is set without calling its Enter.
        m_pStateMachine = (StateMachine<AttackingMidfielder>)m_dMyPlayerBaseData.m_pStateMachine;
        if(m_pStateMachine!=null)
            m_pStateMachine.SetCurrentState((State<AttackingMidfielder>)m_dMyPlayerBaseData.m_dCurrentState);
    }
}
