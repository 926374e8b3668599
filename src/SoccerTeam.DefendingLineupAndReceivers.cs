/*
 * Decides a team's defensive and passing behaviour for one side of the match. It tests passes for
 * offside against the opponents' second-deepest player, and it snapshots and restores every
 * player's transform and animation. It assigns markers and a ball chaser, swaps starting-player
 * data after a lineup change, removes a sent-off player from every team list, and scores teammates
 * to pick a pass receiver by pitch zone. Marking is kept in two index-aligned lists in
 * m_dSoccerTeamData: the opponent at index i is marked by our player at index i, and every method
 * that edits one list edits the other at the same index. SavePlayerInformation must run before
 * ResetPlayerInformation, which restores by list index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 球队主handle,将简单功能都放到SoccerTeamData中,这里实现所有的接口
/// </summary>
public partial class SoccerTeam : MonoBehaviour
{
    /// <summary>
    /// Reports offside for a pass to the receiver and, when it finds one, records the restart: the
    /// spot is the receiver's position and the kicking side is the opponents' color. Only passes
    /// moving toward the opposing goal line count, judged by the sign of ballSpeed.z, and only
    /// receivers past the halfway line by more than offsize. The test line is the opponents'
    /// second-highest z for the left side, or second-lowest z for the right side, and the receiver
    /// must be beyond it by more than offsize.
    /// </summary>
    public bool HasOffSide(MyPlayerBase passer, MyPlayerBase receiver, Vector3 ballSpeed)
    {
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                // The left side attacks toward +z, so a receiver whose z is below offsize, for
                // example one still in its own half, is never offside.
                if (receiver.Pos().z < 0f + offsize)
                    return false;
                // A ball with zero or negative z speed is not travelling toward the opposing goal
                // line, so the pass cannot be offside.
                if (ballSpeed.z <= 0)
                    return false;
                // Top-two scan: ZminPos ends as the largest opponent z and ZOffsidePos as the
                // second largest. Both start at negative infinity so that the first opponents
                // always replace them.
                SoccerTeamData.ZOffsidePos = float.NegativeInfinity;
                ZminPos = float.NegativeInfinity;
                // tempPlayersList is a shared field; here it is pointed at the opponent roster.
                tempPlayersList = m_dSoccerTeamData.m_pOpponents.GetMembers();
                for (int i = 0; i < tempPlayersList.Count; i++)
                {
                    MyPlayerBase mpb = tempPlayersList[i];
                    
                    // Trace with opponent z values 10, 30, 20: after 10 the pair is (max 10,
                    // second -inf); 30 beats the second, then beats the max and swaps in, giving
                    // (30, 10); 20 beats 10 but not 30, leaving (30, 20), so the offside line is z
                    // = 20.
                    if (mpb.Pos().z > SoccerTeamData.ZOffsidePos)
                    {

                        SoccerTeamData.ZOffsidePos = mpb.Pos().z;
                        if (SoccerTeamData.ZOffsidePos > ZminPos)
                        {
                            tempFloat = ZminPos;
                            ZminPos = SoccerTeamData.ZOffsidePos;
                            SoccerTeamData.ZOffsidePos = tempFloat;
                        }
                    }
                }
                // With the line at 20, the receiver is offside only when its z is above 20 +
                // offsize. The opponents then get the restart at the receiver's spot.
                if (receiver.Pos().z > SoccerTeamData.ZOffsidePos + offsize)
                {
                    SoccerPitchData.soccerServePos = receiver.Pos();
                    SoccerPitchData.soccerServeTeam = m_dSoccerTeamData.m_pOpponents.Color();
                    return true;
                }
                
                break;
            // Mirror case for the side attacking toward -z: the smallest and second-smallest z
            // replace the largest and second largest, and every comparison flips direction.
            case team_region.right:
                if (receiver.Pos().z > 0f - offsize)
                    return false;
                if (ballSpeed.z >= 0)
                    return false;
                // Both trackers start at positive infinity so that the first opponents always
                // replace them. ZminPos ends as the lowest opponent z and ZOffsidePos as the
                // second lowest.
                SoccerTeamData.ZOffsidePos = float.PositiveInfinity;
                ZminPos = float.PositiveInfinity;
                tempPlayersList = m_dSoccerTeamData.m_pOpponents.GetMembers();
                for (int i = 0; i < tempPlayersList.Count; i++)
                {
                    MyPlayerBase mpb = tempPlayersList[i];
                    if (mpb.Pos().z < SoccerTeamData.ZOffsidePos)
                    {
                        SoccerTeamData.ZOffsidePos = mpb.Pos().z;

                        if (SoccerTeamData.ZOffsidePos < ZminPos)
                        {
                            tempFloat = ZminPos;
                            ZminPos = SoccerTeamData.ZOffsidePos;
                            SoccerTeamData.ZOffsidePos = tempFloat;
                        }
                    }
                }
                if (receiver.Pos().z < SoccerTeamData.ZOffsidePos - offsize)
                {
                    SoccerPitchData.soccerServeTeam = m_dSoccerTeamData.m_pOpponents.Color();
                    SoccerPitchData.soccerServePos = receiver.Pos();
                    return true;
                }
               
                break;
        }
        // Reached when no offside is found or when the region is neither left nor right; no serve
        // data is written in that case.
        return false;
    }

    /// <summary>
    /// Snapshots each player's world position, rotation and current animation into the per-index
    /// arrays of m_dSoccerTeamData, so index i of every array belongs to m_pPlayers[i]. The arrays
    /// need at least as many slots as there are players.
    /// </summary>
    public void SavePlayerInformation()
    {
        for (int index = 0; index < m_dSoccerTeamData.m_pPlayers.Count; index++)
        {
            m_dSoccerTeamData.positions[index] = m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.gameObject.transform.position;
            m_dSoccerTeamData.rotations[index] = m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.gameObject.transform.rotation;
            // The animation type, name and time are written through ref into three separate arrays
            // at the same index, so ResetPlayerInformation can resume the same clip at the same
            // point.
            m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.animationCtrl.GetCurrentAnimationNameAndTime(ref m_dSoccerTeamData.animationType[index], ref m_dSoccerTeamData.animationName[index], ref m_dSoccerTeamData.animationTime[index]);
           
        }

    }
    /// <summary>
    /// Sends this team's message target an offside notice, then puts every player back into the
    /// state saved by SavePlayerInformation.
    /// </summary>
    public void ResetPlayerInformation()
    {
        // Only blue and red map to a message target; any other color sends no message but still
        // restores the players.
        switch(m_dSoccerTeamData.m_Color)
        {
            case team_color.blue:
                MessageDispatcher.GetInstance().DispatchMsg(MessageSendTarget.Mst_BlueTeam, 0, MessageType.Msg_HasOffside);
                break;
            case team_color.red:
                MessageDispatcher.GetInstance().DispatchMsg(MessageSendTarget.Mst_RedTeam, 0, MessageType.Msg_HasOffside);
                break;
        }

        // Restoration works by index, so the snapshot fits only while m_pPlayers keeps the same
        // members in the same order it had when the state was saved.
        for (int index = 0; index < m_dSoccerTeamData.m_pPlayers.Count; index++)
        {
            m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.gameObject.transform.position = m_dSoccerTeamData.positions[index];
            m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.transform.rotation = m_dSoccerTeamData.rotations[index];
            // Plays the saved clip from its saved time so that the animation matches the restored
            // pose.
            m_dSoccerTeamData.m_pPlayers[index].m_dMyPlayerBaseData.m_pPlayer.animationCtrl.PlayAnimationWithNameWithStop(m_dSoccerTeamData.animationType[index], m_dSoccerTeamData.animationName[index], m_dSoccerTeamData.animationTime[index]);

        }
    }

    /// <summary>
    /// True when zPos lies in this side's own defensive strip: at or below GameRegion.region2Left
    /// for the left side, or at or above GameRegion.region3Left for the right side. Any other
    /// region value gives false.
    /// </summary>
    public bool InDefendArea(float zPos)
    {
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (zPos <= GameRegion.region2Left)
                    return true;
                break;
            case team_region.right:
                if (zPos >= GameRegion.region3Left)
                    return true;
                break;
        }
        return false;
    }

    /// <summary>
    /// set defending player
    /// </summary>
    public void SetDefendingPlayer()
    {
        // Runs in order: release the marker of the opponent now holding the ball, choose or keep
        // the ball chaser, drop marking pairs whose opponent has left the defend strip, assign a
        // marker to each unmarked opponent in the strip, and send stray man-to-man markers back to
        // position. controlPlayer is the player under user control, or null. Red also re-sends the
        // chase order whenever its chaser has left the steal sub-states.
        MyPlayerBase controlPlayer = null;

        // judge control player

        if (SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer != null)
            controlPlayer = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer.m_player;
        for (int defendingIndex = 0; defendingIndex < m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Count; defendingIndex++)
        {
            // The opponent now controlling the ball stops being marked here, since the chaser
            // deals with the ball carrier. Only the first matching pair is removed, then the loop
            // stops.
            if (m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion[defendingIndex] == m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_pControllingPlayer)
            {

                // A marker under user control is given no order, so the user's movement is not
                // overridden.
                if (controlPlayer != m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex])
                {
                    m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex].m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState = DefendStates.ArriveToDestination;
                    MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex].ID(), MessageType.Msg_Defending);
                }
                // Both lists lose the same index so that the remaining pairs stay aligned.
                m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.RemoveAt(defendingIndex);
                m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.RemoveAt(defendingIndex);

                break;
            }
        }

        // judge stealing player
        CalculateClosestPlayerToBall();
        // The chaser is reconsidered only when the player closest to the ball, computed just
        // above, differs from the current chaser.
        if (m_dSoccerTeamData.m_pPlayerClosestToBall != m_dSoccerTeamData.m_pPlayerStealing)
        {

            bool stealingChange = false;
            // With no current chaser, the closest player takes the role outright.
            if (m_dSoccerTeamData.m_pPlayerStealing == null)
            {
                stealingChange = true;
            }
            else
            {
                // The reference point is the opponent ball carrier's position, or the ball itself
                // flattened to y = 0 when no opponent controls it.
                Vector3 ballPos = Vector3.zero;
                if (m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_pControllingPlayer != null)
                {
                    ballPos = m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_pControllingPlayer.Pos();
                }
                else
                {
                    ballPos = SoccerBall.Pos();
                    ballPos.y = 0f;
                }
                // The chaser is replaced when its offset from the reference point has a positive
                // dot product with the home goal's m_vFacing. It is also replaced when it is more
                // than 15 units away: 225 is 15 squared, so at 16 units the squared distance of
                // 256 triggers the change.
                if (Vector3.Dot(m_dSoccerTeamData.m_pPlayerStealing.Pos() - ballPos, m_dSoccerTeamData.m_pHomeGoal.m_vFacing) > 0f)
                {
                    stealingChange = true;
                }
                else if ((m_dSoccerTeamData.m_pPlayerStealing.Pos() - ballPos).sqrMagnitude > 225f)
                {
                    stealingChange = true;
                }

            }
            if (stealingChange)
            {
                // A side that plays by itself picks its chaser automatically: red, and blue while
                // the human is idle; else blue uses the user-controlled player.
                MyControlPlayer human = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer;
                if (m_dSoccerTeamData.m_Color == team_color.red || MyControlPlayerStates.RunWithoutBall.IsIdle(human))
                {
                    // Blue's chaser is the user-controlled player: control goes on to the new
                    // chaser as A hands it on, and the outgoing one is sent back below.
                    if (m_dSoccerTeamData.m_Color == team_color.blue)
                    {
                        m_dSoccerTeamData.m_pPlayerStealing = controlPlayer;
                        human.SetControlPlayer(m_dSoccerTeamData.m_pPlayerClosestToBall.m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunWithoutBall.GetInstance());
                        // After these lines controlPlayer names the new chaser, so the later steps
                        // treat the closest player as user-controlled and skip it when releasing
                        // markers.
                        controlPlayer = m_dSoccerTeamData.m_pPlayerClosestToBall;
                    }
                    // The new chaser stops marking: any pair it belonged to is removed from both
                    // lists at the same index.
                    for (int index = 0; index < m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.Count; index++)
                    {
                        if (m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[index] == m_dSoccerTeamData.m_pPlayerClosestToBall)
                        {
                            m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.RemoveAt(index);
                            m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.RemoveAt(index);
                        }
                    }
                    // The previous chaser goes back toward its position through the defending
                    // state, unless it is the player now under user control.
                    if (m_dSoccerTeamData.m_pPlayerStealing != null && controlPlayer != m_dSoccerTeamData.m_pPlayerStealing)
                    {
                        m_dSoccerTeamData.m_pPlayerStealing.m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState = DefendStates.ArriveToDestination;
                        MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayerStealing.ID(), MessageType.Msg_Defending);
                    }

                    m_dSoccerTeamData.m_pPlayerStealing = m_dSoccerTeamData.m_pPlayerClosestToBall;
                    // The new chaser is told to run at the ball.
                    MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayerStealing.ID(), MessageType.Msg_RunToPursitBall);
                }
                else
                {
                    // set steal player
                    if (SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer != null)
             
                        m_dSoccerTeamData.m_pPlayerStealing = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer.m_player;
                }
            }

        }



        // judge defend opp 

        MyPlayerBase controlingPlayer = m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_pControllingPlayer;
        MyPlayerBase defendingPlayer = null;
        bool alreadyDefend = false;
        bool defendPlayerStandRead = false;
        // maxValue is reset to -1 per opponent, and every score computed below is at least 0, so
        // the first eligible defender always becomes the provisional pick.
        float maxValue = -1;
        float tempMaxValue = 0;
        float xWeight = 0f;
        float xPosOffsetWeight = 0f;
        float offsetValue = 0f;
        float tempOffsetValue = 0f;
        // defendWeight of 0.5 scales the three role weights chosen per opponent below.
        float defendWeight = 0.5f;
        float defenderNeededXStandOffsetValue = 0f;
        // xValueWeight and zValueWeight cap the formation-closeness term at 1.0 and the
        // distance-closeness term at 0.5.
        float xValueWeight = 1.0f;
        float zValueWeight = 0.5f;
        // defend all oppsPlayer in DefendingRegion
        for (int defendingIndex = 0; defendingIndex < m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Count; defendingIndex++)
        {
            // if defendingPlayer not in defend region

            if (!InDefendArea(m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion[defendingIndex].Pos().z))
            {
                // The opponent entry is removed first and the marker entry after it, at the same
                // index. The marker is read in between, before its own list shifts. The test
                // checks the opponent's z against this side's own defend strip.
                m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.RemoveAt(defendingIndex);
                if (controlPlayer != m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex])
                {
                    m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex].m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState = DefendStates.ArriveToDestination;
                    MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex].ID(), MessageType.Msg_Defending);
                }
                m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.RemoveAt(defendingIndex);
            }

        }


        // tempPlayersList is pointed at the opponent roster again for the assignment pass.
        tempPlayersList = m_dSoccerTeamData.m_pOpponents.GetMembers();

        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            MyPlayerBase mpb = tempPlayersList[i];
            // does not defend controling player and control player
            if (controlingPlayer != mpb && mpb != controlPlayer)
            {
                // Only opponents inside this side's defend strip get a marker. The opponent ball
                // carrier is skipped above because it is left to the chaser.
                if (InDefendArea(mpb.Pos().z))
                {
                    alreadyDefend = false;
                    for (int defendingIndex = 0; defendingIndex < m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Count; defendingIndex++)
                    {
                        // An opponent counts as covered if it already appears in the
                        // marked-opponent list; the same search also matches an entry equal to the
                        // current chaser.
                        if (m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion[defendingIndex] == mpb || m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion[defendingIndex] == m_dSoccerTeamData.m_pPlayerStealing)
                        {
                            alreadyDefend = true;
                            break;
                        }
                    }
                    if (!alreadyDefend)
                    {
                        maxValue = -1f;
                        defendingPlayer = null;

                        // Role weights depend on the opponent's formation role and are picked up
                        // below according to the defender's role: a rearguard defender adds
                        // defenderNeededXStandOffsetValue, a halfback xWeight, a forward
                        // xPosOffsetWeight, and a goalkeeper-position defender nothing. If the
                        // opponent's role matches no case, the values from the previous opponent
                        // stay.
                        switch (mpb.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                        {
                            case PlayerFourPosition.rearguard:
                                defenderNeededXStandOffsetValue = 2f * defendWeight;
                                xWeight = 3f * defendWeight;
                                xPosOffsetWeight = 1f * defendWeight;
                                break;
                            case PlayerFourPosition.halfback:
                                defenderNeededXStandOffsetValue = 2f * defendWeight;
                                xWeight = 3f * defendWeight;
                                xPosOffsetWeight = 1f * defendWeight;
                                break;
                            case PlayerFourPosition.forward:
                                // Against a forward the three values are 1.5, 1.0 and 0.5,
                                // favouring rearguards. Against rearguards and halfbacks they are
                                // 1.0, 1.5 and 0.5, favouring halfbacks.
                                defenderNeededXStandOffsetValue = 3f * defendWeight;
                                xWeight = 2f * defendWeight;
                                xPosOffsetWeight = 1f * defendWeight;
                                break;
                            // Against a goalkeeper-position opponent the values are 0.5, 1.5 and
                            // 1.0.
                            case PlayerFourPosition.goalKeeper:
                                defenderNeededXStandOffsetValue = 1f * defendWeight;
                                xWeight = 3f * defendWeight;
                                xPosOffsetWeight = 2f * defendWeight;
                                break;
                        }

                        for (int defenderIndex = 0; defenderIndex < m_dSoccerTeamData.m_pPlayers.Count; defenderIndex++)
                        {
                            // Eligible markers exclude goalkeepers by role, the chaser, the
                            // user-controlled player, and anyone whose sub-state is
                            // CommonBeStealed.
                            if (m_dSoccerTeamData.m_pPlayers[defenderIndex].m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper
                                && m_dSoccerTeamData.m_pPlayers[defenderIndex] != m_dSoccerTeamData.m_pPlayerStealing
                                && m_dSoccerTeamData.m_pPlayers[defenderIndex] != controlPlayer
                                && m_dSoccerTeamData.m_pPlayers[defenderIndex].m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() != CommonBeStealed.GetInstance())
                            {
                                tempMaxValue = 0f;
                                defendPlayerStandRead = false;
                                // A player who already marks someone is not reassigned.
                                for (int defendPlayerIndex = 0; defendPlayerIndex < m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.Count; defendPlayerIndex++)
                                {
                                    if (m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendPlayerIndex] == m_dSoccerTeamData.m_pPlayers[defenderIndex])
                                    {
                                        defendPlayerStandRead = true;
                                        break;
                                    }
                                }
                                if (!defendPlayerStandRead)
                                {
                                    // position weight value
                                    switch (m_dSoccerTeamData.m_pPlayers[defenderIndex].m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                                    {
                                        case PlayerFourPosition.rearguard:
                                            tempMaxValue += defenderNeededXStandOffsetValue;
                                            break;
                                        case PlayerFourPosition.halfback:
                                            tempMaxValue += xWeight;
                                            break;
                                        case PlayerFourPosition.forward:
                                            tempMaxValue += xPosOffsetWeight;
                                            break;
                                    }
                                    // x value
                                    offsetValue = 40f;
                                    // Formation closeness: the gap between the two players'
                                    // xBaseStandPos is clamped to 0..40 and maps linearly from 1.0
                                    // at no gap down to 0 at 40 or more.
                                    tempOffsetValue = Mathf.Clamp(Mathf.Abs(m_dSoccerTeamData.m_pPlayers[defenderIndex].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos - mpb.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos), 0, offsetValue);
                                    tempMaxValue += xValueWeight * (offsetValue - tempOffsetValue) / offsetValue;
                                    // distance value
                                    offsetValue = 60f;
                                    // Distance closeness: the actual distance is clamped to 0..60
                                    // and maps from 0.5 at contact down to 0 at 60 or more. Worked
                                    // total for a rearguard against a forward, 10 apart in
                                    // xBaseStandPos and 30 apart on the pitch: 1.5 + 0.75 + 0.25 =
                                    // 2.5.
                                    tempOffsetValue = Mathf.Clamp((m_dSoccerTeamData.m_pPlayers[defenderIndex].Pos() - mpb.Pos()).magnitude, 0, offsetValue);
                                    tempMaxValue += zValueWeight * (offsetValue - tempOffsetValue) / offsetValue;

                                    // The strict comparison keeps the earliest defender in
                                    // m_pPlayers when two scores tie.
                                    if (tempMaxValue > maxValue)
                                    {
                                        maxValue = tempMaxValue;
                                        defendingPlayer = m_dSoccerTeamData.m_pPlayers[defenderIndex];
                                    }

                                }
                            }
                        }
                        if (defendingPlayer != null)
                        {
                            // Both lists grow by one together, which keeps the index pairing
                            // intact.
                            m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Add(mpb);
                            m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.Add(defendingPlayer);
                            defendingPlayer.m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState = DefendStates.MantomanDefend;
                            defendingPlayer.m_dMyPlayerBaseData.m_dPlayerDefendPara.MantomanAttacker = mpb;
                            // The target opponent and keep-away distance are set before
                            // Msg_Defending is dispatched.
                            defendingPlayer.m_dMyPlayerBaseData.m_dPlayerDefendPara.BestDefendDistance = ParamLoader.BestDefendDis;
                            MessageDispatcher.GetInstance().DispatchMsg(0, defendingPlayer.ID(), MessageType.Msg_Defending);
                        }
                    }
                }

            }
        }
        MyPlayerBase m_player = null;
        bool m_isInDefend = false;
        // check if error player in defend state;
        for (int m_index = 0; m_index < m_dSoccerTeamData.m_pPlayers.Count; m_index++)
        {
            // Cleanup pass: any player other than the user-controlled one and the chaser who is in
            // the MantomanDefend sub-state but absent from the marker list is sent back toward its
            // position.
            m_player = m_dSoccerTeamData.m_pPlayers[m_index];
            m_isInDefend = false;
            if (m_player != controlPlayer && m_player != m_dSoccerTeamData.m_pPlayerStealing)
            {


                for (int defendingIndex = 0; defendingIndex < m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.Count; defendingIndex++)
                {
                    if (m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion[defendingIndex] == m_player)
                    {
                        m_isInDefend = true;
                        break;
                    }
                }
                if (!m_isInDefend
                    && m_player.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() == CommonDefendSubStates.MantomanDefend.GetInstance() 
                    && controlPlayer != m_player)
                {
                    
                    m_player.m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState = DefendStates.ArriveToDestination;
                    MessageDispatcher.GetInstance().DispatchMsg(0, m_player.ID(), MessageType.Msg_Defending);
                }

            }
        }
        // Red's chaser gets the chase order again whenever its current sub-state is none of the
        // five steal sub-states listed.
        if (m_dSoccerTeamData.m_Color == team_color.red && m_dSoccerTeamData.m_pPlayerStealing != null)
        {
            State<MyPlayerBase> m_State = m_dSoccerTeamData.m_pPlayerStealing.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState();
            if (m_State != StealBallSubStates.DefendPlayer.GetInstance() &&
                m_State != StealBallSubStates.PursuitBall.GetInstance() &&
                m_State != StealBallSubStates.SlidingBall.GetInstance() &&
                m_State != StealBallSubStates.StealBall.GetInstance() &&
                m_State != StealBallSubStates.StealBallStartState.GetInstance())
            {
                MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayerStealing.ID(), MessageType.Msg_RunToPursitBall);
            }
        }

    }
    /// <summary>
    /// 交换队员 每个小节
    /// </summary>
    public void ExchangeTeamMate()
    {
        // Brings the on-pitch players in line with the current lineup for the active game mode.
        // For every starting slot whose player ID changed, the player holding the old ID takes on
        // the new ID's data. Nothing happens without saved TeamInfo.
        if (m_dSoccerTeamData.TeamInfo == null)
            return;

        CountryTeamProperties m_cTeamProperties = null;
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                m_cTeamProperties = ReadTeamAndPlayerData.GetTeamClubCurrentData();
                break;
            case GameMode.GM_Country:
                m_cTeamProperties = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
                break;
            case GameMode.GM_QuickPlay:
                m_cTeamProperties = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
                break;
        }

        // A null lineup, or a game mode other than the three listed, leaves the team untouched.
        if (m_cTeamProperties == null)
            return;

        // Every player's statistics are snapshotted before any slot is processed, so a statistics
        // read later takes pre-change values, not values already overwritten by an earlier slot.
        PlayerDataStatistics[] m_cPlayerDataStatisticsArray = new PlayerDataStatistics[m_dSoccerTeamData.m_pPlayers.Count];
        for (int i = 0; i < m_cPlayerDataStatisticsArray.Length; i++)
        {
            m_cPlayerDataStatisticsArray[i] = new PlayerDataStatistics(m_dSoccerTeamData.m_pPlayers[i].m_dMyPlayerBaseData.m_dPlayerDataStatistics);
        }
        bool m_isExchange = false;
        int m_iSouce = 0;
        bool m_isDestination = false;
        int m_iDestination = 0;
        // Slots 0 to TeamMatesNumber - 1 are compared by player ID; equal IDs mean the slot did
        // not change.
        for (int m_index = 0; m_index < GlobalDefine.TeamMatesNumber; m_index++)
        {
            if (m_dSoccerTeamData.TeamInfo.teammatesStarting[m_index] != m_cTeamProperties.teammatesStarting[m_index])
            {
                m_isExchange = false;
                m_isDestination = false;
                // If several players carry the old ID, the last one in m_pPlayers is used.
                for (int i = 0; i < m_dSoccerTeamData.m_pPlayers.Count; i++)
                {
                    if (m_dSoccerTeamData.m_pPlayers[i].m_dMyPlayerBaseData.m_PlayerInfo.playerID == m_dSoccerTeamData.TeamInfo.teammatesStarting[m_index])
                    {
                        m_isExchange = true;
                        m_iSouce = i;
                    }
                }
                // When no player carries the old ID, the method returns at once; slots already
                // processed keep their changes and TeamInfo is not updated.
                if (!m_isExchange)
                    return;

                // m_isExchange and m_isDestination are reset for each slot, so no slot reuses an
                // index from an earlier slot.
                for (int i = 0; i < m_dSoccerTeamData.m_pPlayers.Count; i++)
                {
                    // The new ID may already belong to another player in m_pPlayers; then that
                    // player's snapshotted statistics carry over to the source index. A new ID
                    // found nowhere leaves the source with its own statistics.
                    if (m_dSoccerTeamData.m_pPlayers[i].m_dMyPlayerBaseData.m_PlayerInfo.playerID == m_cTeamProperties.teammatesStarting[m_index])
                    {
                        m_isDestination = true;
                        m_iDestination = i;
                    }
                }
                if (m_isDestination)
                    m_dSoccerTeamData.m_pPlayers[m_iSouce].m_dMyPlayerBaseData.m_dPlayerDataStatistics = new PlayerDataStatistics(m_cPlayerDataStatisticsArray[m_iDestination]);
                // 将此播放器源的ID交换到playerID的新ID
                ExchangePlayerInfo(m_iSouce, m_dSoccerTeamData.TeamInfo.teammatesStarting[m_index], m_cTeamProperties.teammatesStarting[m_index]);

            }
        }
        // Storing the new lineup makes the next call compare against it, so each change is applied
        // only once.
        m_dSoccerTeamData.TeamInfo = m_cTeamProperties;



    }
    /// <summary>
    /// 交换队员信息，从国家/俱乐部/快速游玩数据中读取的已经选择了的数据
    /// </summary>
    /// <param name="playerIndex1">本地数组中的源播放机指数</param>
    /// <param name="playerID1">源播放器ID</param>
    /// <param name="playerID2">目的地球员ID</param>
    public void ExchangePlayerInfo(int playerIndex1, int playerID1, int playerID2)
    {

        // Rebuilds the player at playerIndex1 as playerID2, starting from that player's base data.
        // Club and country modes add their stored extra values. Quick play keeps the newly
        // constructed PlayerAddProperties.
        PlayerProperties playerInitialData = ReadTeamAndPlayerData.GetPlayerInitialData(playerID2);
        PlayerAddProperties playerAddData = new PlayerAddProperties();
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                playerAddData = ReadTeamAndPlayerData.GetClubPlayerAddData(playerID2);
                break;
            case GameMode.GM_Country:
                playerAddData = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(playerID2);
                break;
            case GameMode.GM_QuickPlay:
                break;
        }
        // Each attribute is base plus addition, so a base speed of 70 with an addition of 5 gives
        // 75. The ID and grade come from the base data only.
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_pPlayerProperty =
             new PlayerProperty(playerInitialData.ID, playerInitialData.speed + playerAddData.speed
                            , playerInitialData.shoot + playerAddData.shoot, playerInitialData.defend + playerAddData.defend,
                            playerInitialData.pass + playerAddData.pass, playerInitialData.power + playerAddData.power,
                            playerInitialData.GK + playerAddData.GK, playerInitialData.grade);
        // playerStand is read before PlayerInfo is replaced and written back afterwards, so the
        // formation stand survives. Apart from ID and name, every other PlayerInfo field takes the
        // new object's defaults.
        string m_sPlayerStandName =  m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_PlayerInfo.playerStand;
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_PlayerInfo = new PlayerInfo();
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_PlayerInfo.playerID = playerID2;
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_PlayerInfo.playerName = playerInitialData.name;
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_PlayerInfo.playerStand = m_sPlayerStandName;
        // Capacity is built from the property assigned above, so it has to come after that
        // assignment.
        m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_pPlayerCapacity = new PlayerCapacity(m_dSoccerTeamData.m_pPlayers[playerIndex1].m_dMyPlayerBaseData.m_pPlayerProperty);
    }
    /// <summary>
    /// 真在的删除概念队员
    /// </summary>
    /// <param name="deletePlayer"></param>
    public void FoulDeletePlayer(MyPlayerBase deletePlayer)
    {
        // Takes a field player off the pitch: it hides the player, removes it from the roster and
        // every team list, and clears each role slot it held. Null input and goalkeepers are
        // ignored.
        if (deletePlayer == null)
            return;
        if (deletePlayer.Role() == PlayerRole.goal_keeper)
            return;
        // SetActiveRecursively(false) deactivates the player's object together with its children.
        deletePlayer.m_dMyPlayerBaseData.m_pPlayer.gameObject.SetActiveRecursively(false);
        m_dSoccerTeamData.m_pPlayers.Remove(deletePlayer);
        SoccerPitch m_pSoccerPitch = SoccerPitch.GetInstance();
        // Control is released when the user was controlling the removed player.
        if (m_pSoccerPitch.m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer != null
            && m_pSoccerPitch.m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer.m_player == deletePlayer)
        {
            // reset control player
            m_pSoccerPitch.m_dSoccerPitchData.m_pControlledPlayer.SetUncontrolPlayer();
        }
        // These are removals by value; a list that does not hold the player is left as it is.
        m_dSoccerTeamData.m_pPlayersNotInRightRow.Remove(deletePlayer);
        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Remove(deletePlayer);
        // The six line lists are indexed 0 to 5 here.
        for (int i = 0; i < 6; i++)
        {
            m_dSoccerTeamData.m_pLinesPeople[i].Remove(deletePlayer);
        }

        m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Remove(deletePlayer);
        // The marker and its paired opponent are removed at the same index so the pairs stay in
        // step.
        int defendIndex = m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.IndexOf(deletePlayer);
        if (defendIndex >= 0)
        {
            m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.RemoveAt(defendIndex);
            m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.RemoveAt(defendIndex);
        }

        // Each role reference that points at the removed player is set to null, so later logic
        // does not act on a player who is no longer on the pitch.
        if (m_dSoccerTeamData.m_pPlayerStealing == deletePlayer)
            m_dSoccerTeamData.m_pPlayerStealing = null;
        if (m_dSoccerTeamData.m_pReceivingPlayer == deletePlayer)
            m_dSoccerTeamData.m_pReceivingPlayer = null;
        if (m_dSoccerTeamData.m_pControllingPlayer == deletePlayer)
            m_dSoccerTeamData.m_pControllingPlayer = null;
        if (m_dSoccerTeamData.m_pSupportingPlayer == deletePlayer)
            m_dSoccerTeamData.m_pSupportingPlayer = null;
        if (m_dSoccerTeamData.m_pPlayerClosestToBall == deletePlayer)
            m_dSoccerTeamData.m_pPlayerClosestToBall = null;
        if (m_dSoccerTeamData.m_pServerPlayer == deletePlayer)
            m_dSoccerTeamData.m_pServerPlayer = null;
    }

    /// <summary>
    /// Chooses a pass receiver among teammates other than the passer and goalkeepers by summing
    /// zone, facing and distance scores. It returns the highest scorer, the first one on a tie, or
    /// null when no teammate qualifies.
    /// </summary>
    public MyPlayerBase WeRestrictedAreaGetBestReceiver(MyPlayerBase passer)
    {
        bool isLeft = false;
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                isLeft = true;
                break;
            case team_region.right:
                isLeft = false;
                break;
        }
        float m_fWeRestrictedAreaWeight = 1.5f;
        float m_fMiddleFieldWeight = 1f;
        float m_fFacingWeight = 0.2f;
        float m_fBestDistanceWeight = 0.3f;


        Vector3 passerFace = passer.Heading();
        Vector3  passerPos = passer.Pos();
        float maxValue = -1f;
        float tempMaxValue = 0f;
        MyPlayerBase tempPlayer = null;

        Vector3 tempPlayerPos =Vector3.zero;
        float idealPassDis = 400f;
        // tempPlayersList now refers to this team's own m_pPlayers list.
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;

        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            MyPlayerBase mpb = tempPlayersList[i];
            if (mpb!=passer && mpb.Role()!=PlayerRole.goal_keeper)
            {
                tempMaxValue = 0f;
                tempPlayerPos = mpb.Pos();
                
                    if (isLeft)
                    {
                        // Left side: 1.5 for z strictly between -WeRestrictedAndBackcourtEdge and
                        // -MidfielderAndBackcourtEdge, and 1.0 for z strictly between
                        // -MidfielderAndBackcourtEdge and 0. Exact boundary values score nothing.
                        if (tempPlayerPos.z > -GameRegion.WeRestrictedAndBackcourtEdge && tempPlayerPos.z < -GameRegion.MidfielderAndBackcourtEdge)
                        {
                            tempMaxValue += m_fWeRestrictedAreaWeight;
                        }
                        else if (tempPlayerPos.z > -GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z < 0f)
                        {
                            tempMaxValue += m_fMiddleFieldWeight;
                        }
                    }
                    else
                    {
                        // The right side mirrors the same bands on positive z.
                        if (tempPlayerPos.z < GameRegion.WeRestrictedAndBackcourtEdge && tempPlayerPos.z > GameRegion.MidfielderAndBackcourtEdge)
                        {
                            tempMaxValue += m_fWeRestrictedAreaWeight;
                        }
                        else if (tempPlayerPos.z < GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z > 0f)
                        {
                            tempMaxValue += m_fMiddleFieldWeight;
                        }
                    }
                     
                    // Adds 0.2 when the teammate lies anywhere in front of the passer's heading,
                    // meaning a positive dot product.
                    if (Vector3.Dot(passerFace, tempPlayerPos - passerPos) > 0)
                    {
                        tempMaxValue += m_fFacingWeight;
                    }
                    // Distance term on squared distance: 0.3 × (1 − |clamp(d², 0, 800) − 400| /
                    // 400), peaking at d² = 400, i.e. 20 units. At 10 units, d² = 100 gives 0.3 ×
                    // 0.25 = 0.075; at about 28.3 units or more, d² ≥ 800 gives 0.
                    tempMaxValue += m_fBestDistanceWeight * (1 - Mathf.Abs(Mathf.Clamp((tempPlayerPos - passerPos).sqrMagnitude, 0f, 2 * idealPassDis) - idealPassDis) / idealPassDis);


                // maxValue starts at -1 and scores are never negative, so the first candidate
                // always becomes the provisional pick.
                if (tempMaxValue > maxValue)
                {
                    maxValue = tempMaxValue;
                    tempPlayer = mpb;
                    
                }
            }
        }
        return tempPlayer;
    }

    /// <summary>
    /// Same selection scheme for a passer in the backcourt, with its own bands and weights plus a
    /// width term.
    /// </summary>
    public MyPlayerBase BackcourtAreaGetBestReceiver(MyPlayerBase passer)
    {
        bool isLeft = false;
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                isLeft = true;
                break;
            case team_region.right:
                isLeft = false;
                break;
        }
        
        float m_fMiddleWeight = 1f;
        float m_fWeRestrictedAreaWeight = 1.5f;
        float m_fFacingWeight = 0.15f;
        float m_fBestDistanceWeight = 0.2f;
        float m_fRightWeight = 0.3f;
        Vector3 passerFace = passer.Heading();
        Vector3 passerPos = passer.Pos();
        float maxValue = -1f;
        float tempMaxValue = 0f;
        MyPlayerBase tempPlayer = null;

        Vector3 tempPlayerPos = Vector3.zero;
        // idealPassDis is compared with squared distance: the term peaks at 625 (25 units) and
        // falls to zero at 0 and at 1250 or more (about 35.4 units).
        float idealPassDis = 25*25f;
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        for (int i = 0; i < tempPlayersList.Count; i++) 
        {
            MyPlayerBase mpb=tempPlayersList[i];
            if (mpb != passer && mpb.Role() != PlayerRole.goal_keeper)
            {
                tempMaxValue = 0f;
                tempPlayerPos = mpb.Pos();
               
                if (isLeft)
                {
                    // Left side: 1.5 for 0 < z ≤ MidfielderAndBackcourtEdge, otherwise 1.0 for z
                    // between MidfielderAndBackcourtEdge and WeRestrictedAndBackcourtEdge
                    // inclusive. A z exactly at MidfielderAndBackcourtEdge takes the 1.5 branch
                    // because that branch is tested first.
                    if (tempPlayerPos.z > 0f && tempPlayerPos.z <= GameRegion.MidfielderAndBackcourtEdge)
                    {
                        tempMaxValue += m_fWeRestrictedAreaWeight;
                    }
                    else if (tempPlayerPos.z <= GameRegion.WeRestrictedAndBackcourtEdge && tempPlayerPos.z >= GameRegion.MidfielderAndBackcourtEdge)
                    {
                        tempMaxValue += m_fMiddleWeight;
                    }
                }
                else
                {
                    // The right side mirrors these bands on negative z, with the same first-match
                    // order at the shared edge.
                    if (tempPlayerPos.z < 0f && tempPlayerPos.z >= -GameRegion.MidfielderAndBackcourtEdge)
                    {
                        tempMaxValue += m_fWeRestrictedAreaWeight;
                    }
                    else if (tempPlayerPos.z >= -GameRegion.WeRestrictedAndBackcourtEdge && tempPlayerPos.z <= -GameRegion.MidfielderAndBackcourtEdge)
                    {
                        tempMaxValue += m_fMiddleWeight;
                    }
                }
                     if (Vector3.Dot(passerFace, tempPlayerPos - passerPos) > 0)
                     {
                         tempMaxValue += m_fFacingWeight;
                     }

                     // Width term: 0.3 × |x / pitchLeftBottom.x|, so a teammate at half that x
                     // gets 0.15. It rises with distance from x = 0 and is not clamped.
                     tempMaxValue += m_fRightWeight*(Mathf.Abs(tempPlayerPos.x / GameRegion.pitchLeftBottom.x));
                     tempMaxValue += m_fBestDistanceWeight * (1 - Mathf.Abs(Mathf.Clamp((tempPlayerPos - passerPos).sqrMagnitude, 0f, 2 * idealPassDis) - idealPassDis) / idealPassDis);

                if (tempMaxValue > maxValue)
                {
                    maxValue = tempMaxValue;
                    tempPlayer = mpb;
                }
            }
        }
        return tempPlayer;
    }
    /// <summary>
    /// Scores teammates for a passer in midfield using a fixed band, a sliding middle band, a bonus
    /// for being level or ahead, a facing term graded by angle, and plain distance.
    /// </summary>
    public MyPlayerBase MidfielderAreaGetBestReceiver(MyPlayerBase passer)
    {
        bool isLeft = false;
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                isLeft = true;
                break;
            case team_region.right:
                isLeft = false;
                break;
        }

        float m_fMiddleWeight = 1.5f;
        float m_fWeRestrictedAreaWeight = 2f;
        float m_fFacingWeight = 0.1f;
        float m_fBestDistanceWeight = 0.2f;
        float m_fRightWeight = 0.5f;
        Vector3 passerFace = passer.Heading();
        Vector3 passerPos = passer.Pos();
        float maxValue = -1f;
        float tempMaxValue = 0f;
        MyPlayerBase tempPlayer = null;

        Vector3 tempPlayerPos = Vector3.zero;
        float tempAngle = 0f;
        // Plain distance is used here: the term peaks at 20 units and falls to zero at 0 and at 40
        // or more.
        float idealPassDis = 20f;
        float tempMaxValueAddZDis=0f;
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        for (int i = 0; i < tempPlayersList.Count; i++) 
        {
            MyPlayerBase mpb=tempPlayersList[i];
            if (mpb != passer && mpb.Role() != PlayerRole.goal_keeper)
            {
                tempMaxValue = 0f;
                tempPlayerPos = mpb.Pos();
                if (isLeft)
                {
                    // Adds 2.0 for z inside [MidfielderAndBackcourtEdge,
                    // WeRestrictedAndBackcourtEdge].
                    if (tempPlayerPos.z >= GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z <= GameRegion.WeRestrictedAndBackcourtEdge)
                    {
                        tempMaxValue += m_fWeRestrictedAreaWeight;
                    }
                    if (tempPlayerPos.z > -GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z < GameRegion.MidfielderAndBackcourtEdge)
                    {
                        // Inside the middle band the bonus is 1.5 × d / MidfielderAndBackcourtEdge
                        // × 2, with d = z + MidfielderAndBackcourtEdge. It is 0 at the band's -z
                        // edge, exactly 3 at z = 0, and rises linearly toward +z.
                        tempMaxValueAddZDis = (tempPlayerPos.z - -GameRegion.MidfielderAndBackcourtEdge);
                        tempMaxValue += m_fMiddleWeight *tempMaxValueAddZDis / GameRegion.MidfielderAndBackcourtEdge*2;
                    }
                }
                else
                {
                    if (tempPlayerPos.z <= -GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z >= -GameRegion.WeRestrictedAndBackcourtEdge)
                    {
                        tempMaxValue += m_fWeRestrictedAreaWeight;
                    }
                    if (tempPlayerPos.z > -GameRegion.MidfielderAndBackcourtEdge && tempPlayerPos.z < GameRegion.MidfielderAndBackcourtEdge)
                    {
                        // Mirror case: d = MidfielderAndBackcourtEdge − z, so the bonus rises
                        // toward -z and is again 3 at z = 0.
                        tempMaxValueAddZDis = (GameRegion.MidfielderAndBackcourtEdge - tempPlayerPos.z);
                        tempMaxValue += m_fMiddleWeight * tempMaxValueAddZDis / GameRegion.MidfielderAndBackcourtEdge*2;
                    }
                }

                // shell judge left forward and right forward;
                if (isLeft)
                {
                    // Adds 0.5 when the teammate's z is at or beyond the passer's z; beyond means
                    // +z for the left side and -z for the right side.
                    tempMaxValueAddZDis = tempPlayerPos.z - passerPos.z;
                    if (tempMaxValueAddZDis >= 0)
                    {
                        tempMaxValue += m_fRightWeight;
                    }
                }
                else
                {
                    tempMaxValueAddZDis = tempPlayerPos.z - passerPos.z;
                    if (tempMaxValueAddZDis <= 0)
                    {
                        tempMaxValue += m_fRightWeight;
                    }
                }
                // Vector3.Angle gives 0 to 180 degrees, and only teammates within 90° of the
                // heading score, so 45° gives 0.1 × 45 / 90 = 0.05.
                tempAngle = Vector3.Angle(passerFace,tempPlayerPos-passerPos);
                if (tempAngle < 90f)
                {
                    tempMaxValue += m_fFacingWeight * (90f -tempAngle) / 90f;
                }
                // At 30 units the clamp gives 30, |30 − 20| = 10, and the term is 0.2 × (1 − 0.5)
                // = 0.1.
                tempMaxValue += m_fBestDistanceWeight * (1 - Mathf.Abs(Mathf.Clamp((tempPlayerPos - passerPos).magnitude, 0f, 2 * idealPassDis) - idealPassDis) / idealPassDis);
                if (tempMaxValue > maxValue)
                {
                    maxValue = tempMaxValue;
                    tempPlayer = mpb;
                }
            }
        }
        return tempPlayer;
    }
}
