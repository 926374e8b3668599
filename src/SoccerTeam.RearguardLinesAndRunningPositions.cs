/*
 * When a defender (rearguard) carries the ball, the team works out where its five attacking lines
 * should be and moves teammates away from the ball carrier. Only the attacking lines and running
 * positions are handled here. RearguardDribbleAttackLines turns the carrier's z into absolute z
 * values in m_dPlayersLines[1..5]. Lines are spread evenly, squeezed toward the back, or squeezed
 * toward the front, each step gated by a per-line timer on the pitch. The running-position
 * routines then read those lines as each player's slot z, so updating the lines first gives them
 * current slots. The running-position routines either shift a player one line forward, give it a
 * run offset away from the carrier, or swap base x between defenders. Affected players are
 * collected in two lists on the team data.
 */
using UnityEngine;

public partial class SoccerTeam : MonoBehaviour
{
    //should use in Update
    public void RearguardDribbleAttackLines(bool useRegulator)
    {
        m_dSoccerTeamData.m_dAttackTempParam.DribblePosition = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine1Reg.IsTimeEnd() || !useRegulator)
                {
                    // Back compression: the carrier is behind LeftRearguardAttackBackStartPos
                    // (smaller z). The ratio grows from 0 at that position to 1 at
                    // LeftRearguardAttackBackLength further back and is clamped there.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackBackStartPos)
                    {
                        // Example: start 20, length 10, carrier z 15 gives (20−15)/10 = 0.5. A
                        // carrier at z 5 gives 1.5, which is clamped to 1.
                        m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackBackStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackBackLength);
                        // Each gap shrinks linearly from AttackNormalDistance at ratio 0 to its
                        // own minimum at ratio 1. Example: normal 10,
                        // RearguardAttackBackMinDisatance1_2 of 4, ratio 0.5 gives 10 − 0.5×6 = 7.
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance1_2);
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance2_3) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance3_4) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance4_5) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = ParamLoader.AttackRightL1ZLimit;
                        // Records which of the three layouts produced the current offsets.
                        SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                    }
                    else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackFrontStartPos)
                    {
                        // Front compression mirrors the back case: the ratio is 0 at
                        // LeftRearguardAttackFrontStartPos and rises to 1 at
                        // LeftRearguardAttackFrontLength beyond it.
                        m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackFrontStartPos) / m_dSoccerTeamData.m_dAttackTempParam.LeftRearguardAttackFrontLength);
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance4_5);
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance3_4) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance2_3) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance1_2) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = ParamLoader.AttackRightL5ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
                        SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                    }
                    else
                    {
                        // Neutral zone with evenly spaced gaps of AttackNormalDistance. This is
                        // what both compress formulas give at ratio 0, so the offsets do not jump
                        // when the carrier crosses either start position.
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = 1 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = 2 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = 3 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = 4 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                        SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                    }
                } break;
            // Right region: larger z means further back, so every comparison and sign below is
            // reversed.
            case team_region.right:
                if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine1Reg.IsTimeEnd() || !useRegulator)
                {
                    // Mirrored back compression: behind means larger z here, so the ratio is (z −
                    // start) / RightRearguardAttackBackLength, clamped to 0..1.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackBackStartPos)
                    {
                        m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackBackStartPos) / m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackBackLength);
                        // Same gap formula, negated so the lines stack toward smaller z. Example:
                        // normal 10, minimum 4, ratio 0.5 gives −7.
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance1_2));
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackBackMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = ParamLoader.AttackLeftL1ZLimit;
                        SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                    }
                    else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackFrontStartPos)
                    {
                        // Mirrored front compression: ahead means smaller z, so the ratio is
                        // (start − z) / RightRearguardAttackFrontLength.
                        m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackFrontStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.RightRearguardAttackFrontLength);
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance4_5));
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - RearguardAttackFrontMinDisatance1_2)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = ParamLoader.AttackLeftL5ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
                        SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                    }
                    else
                    {
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -1 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -2 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -3 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -4 * ParamLoader.AttackNormalDistance;
                        m_dSoccerTeamData.m_dPlayersLines[1] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                        SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                    }
                } break;
        }
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine2Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[2] = m_dSoccerTeamData.m_dPlayersLines[1] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
        }
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine3Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[3] = m_dSoccerTeamData.m_dPlayersLines[1] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
        }
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine4Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[4] = m_dSoccerTeamData.m_dPlayersLines[1] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
        }
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[5] = m_dSoccerTeamData.m_dPlayersLines[1] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
        }
    }

    /// <summary>
    /// Picks the positioning routine for the carrier's PlayerFourPosition. Values other than
    /// forward, halfback and rearguard leave every player as is.
    /// </summary>
    public void JudgeOtherPlayersRunningPosition()
    {
        // The carrier is read from m_pControllingPlayer, which must be set before this call.
        switch (m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
        {
            case PlayerFourPosition.forward:
                ForwardDribbleJudgeOtherPlayersRunningPosition();
                break;
            case PlayerFourPosition.halfback:
                HalfbackDribbleJudgeOtherPlayersRunningPosition();
                break;
            case PlayerFourPosition.rearguard:
                RearguardDribbleJudgeOtherPlayersRunningPosition();
                break;
        }
    }

    /// <summary>
    /// First pass: every teammate other than a goalkeeper or the carrier whose live position and
    /// assigned slot are both within the sensitive distance is moved out of the way. It is shifted
    /// one line forward, given a run offset to an avoid point, or, between central defenders, has
    /// its base x swapped with the carrier. If nobody qualified, a second pass checks only the
    /// slots on lines near the carrier's z. Results are left in ZLineIndex, runOffset and
    /// xBaseStandPos, and affected players are appended to m_pPlayersNotInRightRow or
    /// m_pPlayersNotInRightPosRunOff; this method only appends to those lists.
    /// </summary>
    public void RearguardDribbleJudgeOtherPlayersRunningPosition()
    {
        // dribblePlayerPos, tmpPlayerPos, hasExtruded, tempPos and tempPlayer are not locals, so
        // they keep their values between calls and are reset here.
        dribblePlayerPos = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // tmpPlayerPos is reused as each player's slot. Only its x and z are written below, so its
        // y stays 0 while dribblePlayerPos keeps the carrier's y, and that y difference counts in
        // the squared distances.
        tmpPlayerPos = Vector3.zero;
        // Set by any teammate that passes both distance tests, even when the role switch below
        // changes nothing for it. That alone suppresses the second pass.
        hasExtruded = false;
        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            if (player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper && player != m_dSoccerTeamData.m_pControllingPlayer)
            {
                // Slot = (base x, z of the line at the player's current ZLineIndex), i.e. where
                // the formation wants the player, not where it is.
                tmpPlayerPos.x = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                // Compares squared distances with DribbleSensitiveDisSqr so no square root is
                // needed. This first test uses the player's live position.
                if ((dribblePlayerPos - player.Pos()).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                {
                    // The slot must also be near the carrier, so a player only passing close by,
                    // whose slot is elsewhere, is left alone.
                    if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                    {
                        hasExtruded = true;

                        switch (player.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                        {
                            case PlayerFourPosition.forward:
                                {
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                    {
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                        m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                    }
                                    else
                                    {
                                        // Avoid point: from the carrier toward the slot, at
                                        // exactly DribbleAvoidRadius. Example: carrier (0,0,0),
                                        // slot (1,0,2), radius 5 gives direction ≈ (0.447,0,0.894)
                                        // and point ≈ (2.24,0,4.47). If the slot coincides with
                                        // the carrier, Unity's normalized returns zero and the
                                        // point is the carrier's own position.
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                        // runOffset is stored relative to the slot, not as an
                                        // absolute position. In the example above it becomes
                                        // (1.24, 2.47), tied to xBaseStandPos and the current line
                                        // z.
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }
                            case PlayerFourPosition.halfback:
                                {
                                    // Halfbacks follow exactly the forward rule: bump one line if
                                    // still on the source line, otherwise take the avoid point.
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                    {
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                        m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                    }
                                    else
                                    {
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }
                            case PlayerFourPosition.rearguard:
                                {
                                    // For defenders the response depends on both the carrier's
                                    // role and the nearby player's role. Carrier roles outside the
                                    // three groups below change nothing, though hasExtruded is
                                    // already true.
                                    switch (m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_PlayerRole)
                                    {
                                        case PlayerRole.left_center_back:
                                        case PlayerRole.right_center_back:
                                        case PlayerRole.center_back:
                                            {
                                                // Player roles not listed in this inner switch are
                                                // left unchanged.
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    case PlayerRole.left_center_back:
                                                    case PlayerRole.right_center_back:
                                                    case PlayerRole.center_back:
                                                        {
                                                            // Two central defenders trade base x instead of
                                                            // moving; no list is appended and runOffset is
                                                            // untouched. The carrier is excluded from the loop,
                                                            // so with two close central defenders the x values
                                                            // rotate: carrier A, first B, second C becomes
                                                            // carrier C, first A, second B.
                                                            float tempFloat = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = tempFloat;
                                                            break;
                                                        }
                                                    case PlayerRole.left_back:
                                                    case PlayerRole.right_back:
                                                        {
                                                            // Full-backs near a central-defender carrier use the
                                                            // same bump-or-avoid rule as forwards.
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                    case PlayerRole.left_WingerBack:
                                                    case PlayerRole.right_WingerBack:
                                                        {
                                                            // Wing-backs get the same bump-or-avoid rule as
                                                            // full-backs here.
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);                                                                
                                                            }
                                                            else
                                                            {
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        // A left or right back carrying the ball produces the same
                                        // responses as a central defender: an x swap with central
                                        // defenders and bump-or-avoid for full-backs and
                                        // wing-backs.
                                        case PlayerRole.left_back:
                                        case PlayerRole.right_back:
                                            {
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    case PlayerRole.left_center_back:
                                                    case PlayerRole.right_center_back:
                                                    case PlayerRole.center_back:
                                                        {
                                                            // The same x swap as for a central-defender carrier,
                                                            // so a full-back carrier ends up in the central
                                                            // defender's base x.
                                                            float tempFloat = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = tempFloat;
                                                            break;
                                                        }
                                                    case PlayerRole.left_back:
                                                    case PlayerRole.right_back:
                                                        {
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                    case PlayerRole.left_WingerBack:
                                                    case PlayerRole.right_WingerBack:
                                                        {
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        case PlayerRole.left_WingerBack:
                                        case PlayerRole.right_WingerBack:
                                            {
                                                // A wing-back carrier makes every nearby defender
                                                // use bump-or-avoid, whatever that defender's role,
                                                // and never swaps x.
                                                if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex && player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                {
                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                    m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                }
                                                else
                                                {
                                                    tempPos = tmpPlayerPos - dribblePlayerPos;
                                                    tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                    m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                    }
                }
            }

        }
        // Second pass, reached only when the first pass moved nobody.
        if (!hasExtruded)
        {
            //judge
            for (int i = 1; i <= 5; i++)
            {
                // Only lines whose z is within DribbleInvolveZDistance of the carrier are checked.
                // For example, with 3, a carrier at z 10 involves lines from z 7 to 13.
                if (Mathf.Abs(dribblePlayerPos.z - m_dSoccerTeamData.m_dPlayersLines[i]) <= ParamLoader.DribbleInvolveZDistance)
                {
                    // Unlike the first pass, this loop ignores the player's live position, does
                    // not filter by role or skip the carrier, and never bumps a line; it only sets
                    // an avoid offset.
                    for (int j = 0; j < m_dSoccerTeamData.m_pLinesPeople[i].Count; j++)
                    {
                        tempPlayer = m_dSoccerTeamData.m_pLinesPeople[i][j];
                        tmpPlayerPos.x = tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                        // The slot z is read through the player's own ZLineIndex, not through the
                        // loop index i.
                        tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                        if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                        {
                            // Same avoid-point construction as the first pass, at
                            // DribbleAvoidRadius from the carrier, stored as an offset from the
                            // slot.
                            tempPos = tmpPlayerPos - dribblePlayerPos;
                            tempPos = dribblePlayerPos + tempPos.normalized * ParamLoader.DribbleAvoidRadius;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z - m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                            m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(tempPlayer);
                        }
                    }
                }
            }
        }
    }
}
