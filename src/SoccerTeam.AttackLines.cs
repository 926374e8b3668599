/*
 * Places a team's attacking formation lines along the pitch's z axis while one of its players
 * dribbles. Each formation line is stored as a z value in m_dPlayersLines. Each method reads the
 * dribbler's position and picks one line as an anchor. It then stores each other line's signed
 * distance from that anchor in m_dAttackTempParam and rebuilds the lines as anchor plus offset.
 * Per-line regulators on the pitch data (AttackLine1Reg to AttackLine5Reg) gate each recompute and
 * write, so different lines can refresh on different calls. Passing useRegulator false skips both
 * early exits and opens every gate.
 */
using UnityEngine;
using LitJson;

public partial class SoccerTeam : MonoBehaviour
{
    public void ForwardDribbleAttackLines(bool useRegulator)
    {
        /*带球线*/
        m_dSoccerTeamData.m_dAttackTempParam.DribblePosition = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // The left and right cases mirror each other because the two teams attack in opposite z
        // directions. If the region matches neither case, the switch does nothing, but the writes
        // after it still run with the anchor and offsets already stored.
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left://判断球队区域
                {
                    // This compares against lines[1] as left by an earlier update, because
                    // lines[1] is only rewritten after the switch. When the dribbler is behind
                    // that line, RearguardDribbleAttackLines owns the update and nothing below
                    // runs.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dPlayersLines[1] && useRegulator)//超越后卫线
                    {
                        RearguardDribbleAttackLines(useRegulator);
                        return;
                    }
                    // zSrcLineIndex picks which stored line to compare against, so the threshold
                    // depends on the dribbler's own standing line. While the dribbler is at or
                    // behind it, every line and offset keeps its previous value.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z <= m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex] && useRegulator)//超越带球队员止常跑位线
                    {
                        return;
                    }
                    // AttackLine5Reg gates only the choice of anchor and offsets. The per-line
                    // writes after the switch have their own gates and can still run with the
                    // values from an earlier recompute.
                    if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
                    {
                        // The three bands are behind the back start, beyond the front start, or
                        // between them. Between the two starts the spacing is uniform and the
                        // anchor is the dribbler's z.
                        if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackBackStartPos)
                        {
                            // The ratio grows as the dribbler moves further behind the start. For
                            // example, start 20, length 10 and z 15 give 0.5. z 5 gives 1.5, which
                            // Mathf.Clamp01 holds at 1, so the block stays fully compressed past
                            // start minus length.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackBackStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackBackLength);
                            // Each gap interpolates linearly from AttackNormalDistance at ratio 0
                            // to its own minimum at ratio 1. For example, a normal distance of 10,
                            // a minimum of 6 and a ratio of 0.5 give -(10 - 0.5 * 4) = -8.
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance4_5));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance1_2)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is placed so that line 1 lands exactly on
                            // AttackRightL1ZLimit. The lines[1] write below the switch computes
                            // lines[5] + AttackLine1AddDistance, which equals the limit, and the rest of the
                            // block stretches forward from there.
                            m_dSoccerTeamData.m_dPlayersLines[5] = ParamLoader.AttackRightL1ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
                            // attackLineState is read through the type name, so it is one shared
                            // value and not per instance. The last team to reach one of these
                            // branches sets it.
                            SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                        }
                        else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackFrontStartPos)
                        {
                            // The ratio here grows as the dribbler moves further past the front
                            // start. It is clamped the same way, so the spacing never goes below
                            // the minimums.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackFrontStartPos) / m_dSoccerTeamData.m_dAttackTempParam.LeftForwardAttackFrontLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance1_2));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            m_dSoccerTeamData.m_dPlayersLines[5] = ParamLoader.AttackRightL5ZLimit;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                        }
                        else
                        {
                            // These offsets are the ratio-0 result of the compress formulas, so
                            // spacing is uniform at AttackNormalDistance. CurrentCompressRadio is
                            // not reset here and keeps its last compressed value.
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -4 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -3 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = -2 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -1 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dPlayersLines[5] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                        }
                    }

                    break;
                }
            // The right team attacks toward decreasing z, so lines behind the anchor have larger z
            // and every offset below is positive.
            case team_region.right://右边
                {
                    // This is the right team's mirror of the left team's first check, with the
                    // comparison reversed. It must also run before the source-line check.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dPlayersLines[1] && useRegulator)//超越后卫线
                    {
                        RearguardDribbleAttackLines(useRegulator);
                        return;
                    }
                    // Same early exit as the left team's, using >= because the right team's forward
                    // direction is decreasing z.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z >= m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex] && useRegulator)//超越带球队员止常跑位线
                    {
                        return;
                    }
                    // This is the same regulator gate as the left team's. When it is closed, the
                    // previous anchor and offsets carry over to the writes after the switch.
                    if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
                    {
                        // For the right team, z below the front start means the dribbler has
                        // advanced far. So this branch is the front compression, not the back one.
                        if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackFrontStartPos)
                        {
                            // The ratio grows as z falls below the start and is clamped to 0 to 1.
                            // For example, start -20, length 10 and z -25 give 0.5.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackFrontStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackFrontLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance1_2));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackBackMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // As for the left team, the anchor is pinned to the limit and the lines trail
                            // it at positive offsets.
                            m_dSoccerTeamData.m_dPlayersLines[5] = ParamLoader.AttackLeftL5ZLimit;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                        }
                        else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackBackStartPos)
                        {
                            // The ratio grows as the dribbler retreats toward higher z beyond the
                            // back start.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackBackStartPos) / m_dSoccerTeamData.m_dAttackTempParam.RightForwardAttackBackLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance4_5));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - ForwardAttackFrontMinDisatance1_2)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is chosen so that line 1 lands exactly on
                            // AttackLeftL1ZLimit after the lines[1] write below the switch adds the
                            // offset back.
                            m_dSoccerTeamData.m_dPlayersLines[5] = ParamLoader.AttackLeftL1ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
                            // This branch records back compression, matching the left team's
                            // branch for a dribbler deep in its own half.
                            SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                        }
                        else
                        {
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = 4 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = 3 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance = 2 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = 1 * ParamLoader.AttackNormalDistance;
                            // The anchor follows the dribbler, as for the left team's neutral
                            // band.
                            m_dSoccerTeamData.m_dPlayersLines[5] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                        }
                    }
                    break;
                }
        }
        //1号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine1Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[1] = m_dSoccerTeamData.m_dPlayersLines[5] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
        }
        //2号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine2Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[2] = m_dSoccerTeamData.m_dPlayersLines[5] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
        }
        //3号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine3Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[3] = m_dSoccerTeamData.m_dPlayersLines[5] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine3AddDistance;
        }
        //4号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine4Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[4] = m_dSoccerTeamData.m_dPlayersLines[5] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
        }
    }
    public void HalfbackDribbleAttackLines(bool useRegulator)
    {
        /*带球线*/
        m_dSoccerTeamData.m_dAttackTempParam.DribblePosition = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // The same mirrored switch as the forward method. An unmatched region leaves the anchor
        // alone but still lets the per-line writes below run.
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left://判断球队区域
                {
                    // The dribbler is compared with the previous update's lines[1]. Going behind
                    // it hands the whole update to RearguardDribbleAttackLines.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dPlayersLines[1] && useRegulator)//超越后卫线
                    {
                        RearguardDribbleAttackLines(useRegulator);
                        return;
                    }
                    // While the dribbler has not passed its own standing line, this call changes
                    // nothing.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z <= m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex] && useRegulator)//超越带球队员止常跑位线
                    {
                        return;
                    }

                    // AttackLine5Reg gates both the anchor and offset recompute here and the line
                    // 5 write below the switch. While it runs, line 3 and the stored offsets stay as
                    // they were.
                    if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
                    {
                        // The band choice mirrors the forward method's, but uses the Halfback
                        // start positions and lengths.
                        if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackBackStartPos)
                        {
                            // The ratio is the clamped distance behind the back start divided by
                            // the back length. For example, start 0, length 20 and z -5 give 0.25.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackBackStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackBackLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance3_4));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance2_3));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance1_2)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is set so that line 1 lands exactly on
                            // AttackRightL1ZLimit once the lines[1] write below the switch adds
                            // AttackLine1AddDistance.
                            m_dSoccerTeamData.m_dPlayersLines[3] = ParamLoader.AttackRightL1ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                        }
                        else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackFrontStartPos)
                        {
                            // The ratio grows with the distance past the front start and is
                            // clamped at 1.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackFrontStartPos) / m_dSoccerTeamData.m_dAttackTempParam.LeftHalfbackAttackFrontLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance1_2));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance3_4));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is set so that line 5 lands exactly on
                            // AttackRightL5ZLimit once the lines[5] write below the switch adds
                            // AttackLine5AddDistance.
                            m_dSoccerTeamData.m_dPlayersLines[3] = ParamLoader.AttackRightL5ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                        }
                        else
                        {
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = -2 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = -1 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = 1 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = 2 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dPlayersLines[3] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                        }
                    }
                    // After the break, the per-line writes use whichever anchor and offsets are
                    // stored now.
                    break;
                }
            // For the right team, every offset sign below is the reverse of the left team's.
            case team_region.right://判断球队区域
                {
                    // This is the right team's mirror of the left team's first check, with the
                    // comparison reversed.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dPlayersLines[1] && useRegulator)//超越后卫线
                    {
                        RearguardDribbleAttackLines(useRegulator);
                        return;
                    }
                    // Uses >= to mirror the left team's second check for a team whose forward
                    // direction is decreasing z.
                    if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z >= m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex] && useRegulator)//超越带球队员止常跑位线
                    {
                        return;
                    }
                    if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
                    {
                        // A z below this start means the right team's dribbler is far forward.
                        if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z < m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackFrontStartPos)
                        {
                            // The ratio is the clamped distance below the front start divided by
                            // the front length.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackFrontStartPos - m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z) / m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackFrontLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance1_2));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance2_3)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance3_4));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = (ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackBackMinDisatance4_5)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is set so that line 5 lands exactly on AttackLeftL5ZLimit
                            // after the lines[5] write below the switch.
                            m_dSoccerTeamData.m_dPlayersLines[3] = ParamLoader.AttackLeftL5ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackFrontCompress;
                        }
                        else if (m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z > m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackBackStartPos)
                        {
                            // The ratio grows as the dribbler retreats to higher z beyond the back
                            // start.
                            m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio = Mathf.Clamp01((m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z - m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackBackStartPos) / m_dSoccerTeamData.m_dAttackTempParam.RightHalfbackAttackBackLength);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance4_5));
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -(ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance3_4)) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance2_3);
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = ParamLoader.AttackNormalDistance - m_dSoccerTeamData.m_dAttackTempParam.CurrentCompressRadio * (ParamLoader.AttackNormalDistance - HalfbackAttackFrontMinDisatance1_2) + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
                            // The anchor is set so that line 1 lands exactly on AttackLeftL1ZLimit
                            // after the lines[1] write below the switch.
                            m_dSoccerTeamData.m_dPlayersLines[3] = ParamLoader.AttackLeftL1ZLimit - m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackBackCompress;
                        }
                        else
                        {
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance = 2 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance = 1 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance = -1 * ParamLoader.AttackNormalDistance;
                            m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance = -2 * ParamLoader.AttackNormalDistance;
                            // The anchor tracks the dribbler's z directly.
                            m_dSoccerTeamData.m_dPlayersLines[3] = m_dSoccerTeamData.m_dAttackTempParam.DribblePosition.z;
                            SoccerTeamData.attackLineState = AttackLineStates.AttackNormal;
                        }
                    }
                    break;
                }
        }
        //1号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine1Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[1] = m_dSoccerTeamData.m_dPlayersLines[3] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine1AddDistance;
        }
        //2号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine2Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[2] = m_dSoccerTeamData.m_dPlayersLines[3] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine2AddDistance;
        }
        //4号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine4Reg.IsTimeEnd() || !useRegulator)
        {
            m_dSoccerTeamData.m_dPlayersLines[4] = m_dSoccerTeamData.m_dPlayersLines[3] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine4AddDistance;
        }
        //5号位置
        if (m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.AttackLine5Reg.IsTimeEnd() || !useRegulator)
        {
            // This write shares AttackLine5Reg with the anchor recompute in the switch. Line 5
            // therefore moves only in the same calls that refresh line 3.
            m_dSoccerTeamData.m_dPlayersLines[5] = m_dSoccerTeamData.m_dPlayersLines[3] + m_dSoccerTeamData.m_dAttackTempParam.AttackLine5AddDistance;
        }
    }
}
