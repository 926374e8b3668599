/*
 * Repositions the ball carrier's teammates while it dribbles and later restores them. The two
 * dribble methods test each teammate's stand point (base x on the z of its current line in
 * m_dPlayersLines) against the carrier's position. They resolve crowding by swapping base x with
 * the carrier, moving the player to a neighbouring line index, or setting runOffset to a point
 * DribbleAvoidRadius away, and they queue moved players in m_pPlayersNotInRightRow or
 * m_pPlayersNotInRightPosRunOff. JudgeThePlayerShouldRunBack drains those queues, then spreads or
 * restores whole lines through ChangeLineNumber and ReturnLineNumber, which toggle
 * m_dHasChangePlayerNum. Every method reads m_pControllingPlayer and reuses shared scratch fields.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class SoccerTeam : MonoBehaviour
{
    //加入了盘带过人情况判断的前锋控球时其他球员跑位属性判断
    public void ForwardDribbleJudgeOtherPlayersRunningPosition()
    {
        //计算控球球员位置，存储进dribblePlayerPos
        dribblePlayerPos = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // tmpPlayerPos keeps y at 0 because only x and z are rewritten per player, so every stand
        // point lies in the y = 0 plane, while dribblePlayerPos keeps whatever y Pos() returns and
        // that y enters every squared distance below.
        tmpPlayerPos = Vector3.zero;

        // hasExtruded is a shared field reset on every call. It stays false only if no teammate
        // passes both distance checks below, and that result alone decides whether the line-based
        // second pass at the end runs.
        hasExtruded = false;
        //盘带过人避让处理开始
        foreach (var player in m_dSoccerTeamData.m_pPlayers)
        {
            //判定当前球员是否属于非门将以及控球球员以外的场上其他球员
            if (player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper && player != m_dSoccerTeamData.m_pControllingPlayer)
            {
                //计算当前球员跑位点位置，存储进 tmpPlayerPos
                tmpPlayerPos.x = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                // The stand point is the base x plus the z of the line the player is currently
                // assigned to, so raising ZLineIndex moves the point without touching
                // xBaseStandPos; ZLineIndex must be a valid index into m_dPlayersLines.
                tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

                //当前球员位于盘带球员中心多大范围内，可以参与盘带互动
                if ((dribblePlayerPos - player.Pos()).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                {
                    //当前球员跑位点位于盘带球员中心多大范围内，判定是否发生过人事件
                    if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                    {
                        // Both checks compare squared lengths with DribbleSensitiveDisSqr, so the
                        // radius is its square root: with a value of 25, a teammate 4 away whose
                        // stand point is 3 away counts, and one at 6 does not. The flag is set
                        // before the role switch, so it is set even when no branch below changes
                        // anything.
                        hasExtruded = true;         //发生过人事件

                        //便于理解，易读，虽然知道可以与C#球员属性结合很好处理，但必须结合，暂且不使用
                        switch (player.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                        {
                            //当前球员为前锋属性时
                            case PlayerFourPosition.forward:
                                {
                                    //判断控球球员属性
                                    switch (m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_PlayerRole)
                                    {
                                        //控球球员为中锋球员类型
                                        case PlayerRole.center_forward:
                                        // Carrier in the central forward group: a teammate from
                                        // that same group trades base x with the carrier, while a
                                        // wide forward either moves to the next higher line index
                                        // or gets a radial offset.
                                        case PlayerRole.left_center_winger:
                                        case PlayerRole.right_center_winger:
                                            {
                                                //当前球员为同类型球员，直接交换基础XPos坐标位置
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    // Same central group as the carrier: only the base x
                                                    // values are exchanged. Both players keep their
                                                    // lines and neither is queued, so the queue scans in
                                                    // JudgeThePlayerShouldRunBack never undo this swap;
                                                    // only ReturnLineNumber resetting xSrcBaseStandPos
                                                    // for their line does.
                                                    case PlayerRole.center_forward:
                                                    case PlayerRole.left_center_winger:
                                                    case PlayerRole.right_center_winger:
                                                        {
                                                            //交换,需要思考由于坐标和位置有一定相关性，可能不满足数学中对换原理，是否交换只交换XZ左边
                                                            float holdXPos = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            // Each qualifying teammate swaps with the carrier's
                                                            // current x. With the carrier at x = C and two
                                                            // qualifying teammates A (x = a) then B (x = b) in
                                                            // loop order, the carrier ends at b, A at C and B at
                                                            // a.
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = holdXPos;
                                                            break;
                                                        }

                                                    //当前球员非同类型球员
                                                    case PlayerRole.left_winger:
                                                    // Wide forward near a central carrier: the line
                                                    // shift is tried only while the player still sits on
                                                    // its source line and that line is below 5, which
                                                    // caps ZLineIndex at 5. A player already shifted, or
                                                    // whose source line is 5, falls to the offset
                                                    // branch.
                                                    case PlayerRole.right_winger:
                                                        {
                                                            //判断当前球员基础2级坐标，控球球员基础2级坐标
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                //Unity坐标系中防线，中线数字越大越靠近我们
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                //将当前球员存储进列表中
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                // Pushes the stand point radially away from the
                                                                // carrier by normalising the carrier-to-stand-point
                                                                // direction and scaling it to DribbleAvoidRadius.
                                                                // Example: carrier at (0,0,0), stand point (3,0,4)
                                                                // and a radius of 10 give the target (6,0,8). If the
                                                                // two points coincide, Unity's normalized returns a
                                                                // zero vector and the target is the carrier's own
                                                                // position.
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                                                // runOffset stores the target relative to the stand
                                                                // point, not as an absolute position: continuing the
                                                                // example with xBaseStandPos 3 and a line z of 4,
                                                                // runOffset.x becomes 3 and runOffset.z becomes 4.
                                                                // Its y component is not written.
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                                                    m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                // Queued so JudgeThePlayerShouldRunBack can zero
                                                                // runOffset once this player's source stand point is
                                                                // far enough from the carrier; Add is called without
                                                                // any membership check.
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }                                
                                                break;
                                            }

                                        //控球球员为边锋球员类型
                                        case PlayerRole.left_winger:
                                        // Wide carrier: the branches mirror the central-carrier
                                        // case, so a central forward still trades x with the
                                        // carrier and another wide forward still shifts line or
                                        // sidesteps; only the carrier's role group differs.
                                        case PlayerRole.right_winger:
                                            {
                                                //当前球员为同类型球员，直接交换基础XPos坐标位置
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    case PlayerRole.center_forward:
                                                    case PlayerRole.left_center_winger:
                                                    case PlayerRole.right_center_winger:
                                                        {
                                                            //交换,需要思考由于坐标和位置有一定相关性，可能不满足数学中对换原理，是否交换只交换XZ左边
                                                            float holdXPos = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            // dribblePlayerPos was read once before the loop, so
                                                            // changing the carrier's base x here does not move
                                                            // the point later teammates are measured against.
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = holdXPos;
                                                            break;
                                                        }

                                                    //当前球员非同类型球员
                                                    case PlayerRole.left_winger:
                                                    // Two wide forwards: a player moves to the next
                                                    // higher line index on its first crowding and gets a
                                                    // radial offset only if it is crowded again after
                                                    // that shift, or if its source line is 5.
                                                    case PlayerRole.right_winger:
                                                        {
                                                            //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                //Unity坐标系中防线，中线数字越大越靠近我们
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                //将当前球员存储进列表中
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                // Same radial push as the other branches. The offset
                                                                // z is measured from the player's current line,
                                                                // which is the same line used to build tmpPlayerPos.
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                                                    m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                // Only the offset queue is filled here; the line
                                                                // index is left unchanged because the offset alone
                                                                // moves the target.
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                    }
                                    // Only the roles named in the two inner switches are handled;
                                    // any other carrier role or forward role leaves this teammate
                                    // unchanged apart from having set hasExtruded.
                                    break;
                                }

                            //当前球员为中场属性时
                            case PlayerFourPosition.halfback:
                                {
                                    //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                    {
                                        //Unity坐标系中防线，中线数字越大越靠近我们
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                        //将当前球员存储进列表中
                                        m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                    }
                                    else
                                    {
                                        // Midfielders crowding a forward carrier follow one rule
                                        // whatever their role: move to the next higher line index
                                        // once, otherwise sidestep radially.
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                            m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        // The offset stays in effect until
                                        // JudgeThePlayerShouldRunBack finds this player's source
                                        // stand point at least the return distance from the
                                        // carrier.
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }

                            //当前球员为后卫属性时
                            case PlayerFourPosition.rearguard:
                                {
                                    //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                    {
                                        //Unity坐标系中防线，中线数字越大越靠近我们
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                        //将当前球员存储进列表中
                                        m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                    }
                                    else
                                    {
                                        // Defenders near a forward carrier use the same rule as
                                        // midfielders; a defender whose source line is 5 can never
                                        // shift and always receives the radial offset.
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                            m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        // A player shifted on an earlier call keeps ZLineIndex
                                        // above zSrcLineIndex, so a repeated crowding lands in
                                        // this branch instead of shifting a second time.
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }

        //盘带过人避让处理结束

        //前锋在盘带时如果没有发生间接性过人事件，就要开始判断其他球员是否满足区域规则
        if (!hasExtruded)
        {
            //前锋盘带没有间接性的过人事件，排查自己所处线上被直接性的过人事件，并少量的间接性过人事件
            for (int i = 1; i <= 5; i++)
            {
                //只要处于球员控球点的与滚动值是半个格子的位置(0.5 yardLine)滚动就会顺滑
                if (Mathf.Abs(dribblePlayerPos.z - m_dSoccerTeamData.m_dPlayersLines[i]) <= ParamLoader.DribbleInvolveZDistance)
                {
                    //编辑同一行的球员情况
                    for (int j = 0; j < m_dSoccerTeamData.m_pLinesPeople[i].Count; j++)
                    {
                        tempPlayer = m_dSoccerTeamData.m_pLinesPeople[i][j];
                        tmpPlayerPos.x = tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                        // tmpPlayerPos is rebuilt from the listed player's own ZLineIndex, not
                        // from the line index i being scanned.
                        tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                        
                        // Unlike the first pass, no role or carrier filter is applied and the
                        // player's actual position is not tested; only the stand point's squared
                        // distance counts.
                        if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                        {
                            // Same radial push to DribbleAvoidRadius as in the first pass; this
                            // pass never shifts a line index.
                            tempPos = tmpPlayerPos - dribblePlayerPos;
                            tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                            // Queued for restoring by JudgeThePlayerShouldRunBack; as elsewhere,
                            // no membership check is made before adding.
                            m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(tempPlayer);
                        }
                    }
                }
            }
        }
    }


    //加入了盘带过人情况判断的中场控球时其他球员跑位属性判断
    public void HalfbackDribbleJudgeOtherPlayersRunningPosition()
    {
        //计算控球球员位置，存储进dribblePlayerPos
        dribblePlayerPos = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // Same setup as the forward version: tmpPlayerPos keeps y at 0 and dribblePlayerPos is
        // sampled once, so changes made during the loop do not move the reference point.
        tmpPlayerPos = Vector3.zero;

        // Reset per call; any teammate passing both distance checks below sets it and suppresses
        // the line-based second pass.
        hasExtruded = false;
        //盘带过人避让处理开始
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        for (int pNum = 0; pNum < tempPlayersList.Count; pNum++)
        {
            // The index loop walks m_pPlayers through tempPlayersList in list order, skipping the
            // goalkeeper and the carrier as the forward version does.
            var player = tempPlayersList[pNum];
            //判定当前球员是否属于非门将以及控球球员以外的场上其他球员
            if (player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper && player != m_dSoccerTeamData.m_pControllingPlayer)
            {
                //计算当前球员跑位点位置，存储进 tmpPlayerPos
                tmpPlayerPos.x = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                // As in the forward version, the stand point is the base x on the z of the
                // player's current line.
                tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];

                //当前球员位于盘带球员中心多大范围内，可以参与盘带互动
                if ((dribblePlayerPos - player.Pos()).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                {
                    //当前球员跑位点位于盘带球员中心多大范围内，判定是否发生过人事件
                    if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                    {
                        // Set before the role switch, so the second pass is skipped even when the
                        // branch taken below makes no change.
                        hasExtruded = true;         //发生过人事件

                        //便于理解，易读，虽然知道可以与C#球员属性结合很好处理，但必须结合，暂且不使用
                        switch (player.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                        {
                            //当前球员为前锋属性时
                            case PlayerFourPosition.forward:
                                {
                                    //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex < 5)
                                    {
                                        //Unity坐标系中防线，中线数字越大越靠近我们
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                        //将当前球员存储进列表中
                                        if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex != player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex)
                                        {
                                            // Forward teammates near a midfield carrier move to
                                            // the next higher line index on every crowding while
                                            // below 5, not only the first time, and are queued
                                            // whenever the new index differs from the source.
                                            // Example: source 3 → 4, queued; a later crowding → 5,
                                            // queued again; at 5 the radial offset is used
                                            // instead.
                                            m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                        }
                                    }
                                    else
                                    {
                                        // Reached only when the forward is already on line index 5
                                        // or above; the offset z is measured from that current
                                        // line.
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                            m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }

                            //当前球员为中场属性时
                            case PlayerFourPosition.halfback:
                                {
                                    switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                    {
                                        // Attacking and defending midfielders never change line
                                        // near a midfield carrier; they always get the radial
                                        // offset to DribbleAvoidRadius and join the offset queue.
                                        case PlayerRole.attacking_midfielder:
                                        case PlayerRole.defending_midfielder:
                                            {
                                                //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                                    m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                break;
                                            }

                                        // The inner switch tests the teammate's role again, and
                                        // that role is already one of these three, so in practice
                                        // these players trade base x with the carrier.
                                        case PlayerRole.midfielder:
                                        case PlayerRole.left_center_midfielder:
                                        case PlayerRole.right_center_midfielder:
                                            {
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    case PlayerRole.midfielder:
                                                    case PlayerRole.left_center_midfielder:
                                                    case PlayerRole.right_center_midfielder:
                                                        {
                                                            //交换,需要思考由于坐标和位置有一定相关性，可能不满足数学中对换原理，是否交换只交换XZ左边
                                                            float holdXPos = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            // Only base x is swapped and neither player is
                                                            // queued; the swap stays until ReturnLineNumber
                                                            // restores xSrcBaseStandPos for their line.
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = holdXPos;
                                                            break;
                                                        }

                                                    case PlayerRole.left_midfielder:
                                                    case PlayerRole.right_midfielder:
                                                        {
                                                            //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                //Unity坐标系中防线，中线数字越大越靠近我们
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                //将当前球员存储进列表中
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                                                    m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }
                                                break;
                                            }

                                        // For left and right midfielders, the inner switch takes
                                        // the second case: on the first crowding they move to the
                                        // next higher line index if the source line is below 5,
                                        // and on later crowdings they get the radial offset.
                                        case PlayerRole.left_midfielder:
                                        case PlayerRole.right_midfielder:
                                            {
                                                switch (player.m_dMyPlayerBaseData.m_PlayerRole)
                                                {
                                                    case PlayerRole.midfielder:
                                                    case PlayerRole.left_center_midfielder:
                                                    case PlayerRole.right_center_midfielder:
                                                        {
                                                            //交换,需要思考由于坐标和位置有一定相关性，可能不满足数学中对换原理，是否交换只交换XZ左边
                                                            float holdXPos = m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                            player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = holdXPos;
                                                            break;
                                                        }

                                                    case PlayerRole.left_midfielder:
                                                    case PlayerRole.right_midfielder:
                                                        {
                                                            //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                                            if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex == player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex &&
                                                                    player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex < 5)
                                                            {
                                                                //Unity坐标系中防线，中线数字越大越靠近我们
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex += 1;
                                                                //将当前球员存储进列表中
                                                                m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                                            }
                                                            else
                                                            {
                                                                // Reached for a wide midfielder already off its
                                                                // source line, or one whose source line is 5.
                                                                tempPos = tmpPlayerPos - dribblePlayerPos;
                                                                tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                                                player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                                                    m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                                                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                                            }
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }

                            //当前球员为后卫属性时
                            case PlayerFourPosition.rearguard:
                                {
                                    //先考虑后，在考虑中线，因为是直接执行下来，所以优先处理在第二行的球员
                                    if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex > 1)
                                    {
                                        //Unity坐标系中防线，中线数字越大越靠近我们
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex -= 1;
                                        //将当前球员存储进列表中
                                        if (player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex != player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex)
                                        {
                                            // Defenders near a midfield carrier move to the next
                                            // lower line index while above 1, the opposite
                                            // direction from forwards. A defender that lands back
                                            // on its source line is not queued here. Example:
                                            // source 2, current 2 → 1, queued; source 2, current 3
                                            // → 2, not queued.
                                            m_dSoccerTeamData.m_pPlayersNotInRightRow.Add(player);
                                        }
                                    }
                                    else
                                    {
                                        // Reached only on line index 1 or below; the offset z is
                                        // measured from that current line.
                                        tempPos = tmpPlayerPos - dribblePlayerPos;
                                        tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                                        player.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                            m_dSoccerTeamData.m_dPlayersLines[player.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                                        m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(player);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }
        //盘带过人避让处理结束
        
        //中场球员在盘带时如果没有发生间接性过人事件，就要开始判断后卫线上的球员是否满足区域规则
        if (!hasExtruded)
        {
            //前锋盘带没有间接性的过人事件，排查自己所处线上被直接性的过人事件，并少量的间接性过人事件
            for(int i = 1; i <= 5;i++)
            {
                //只要处于球员控球点的与滚动值是半个格子的位置(0.5 yardLine)滚动就会顺滑
                if(Mathf.Abs(dribblePlayerPos.z -m_dSoccerTeamData.m_dPlayersLines[i]) <= ParamLoader.DribbleInvolveZDistance)
                {
                    //编辑同一行的球员情况
                    for (int j = 0; j < m_dSoccerTeamData.m_pLinesPeople[i].Count; j++)
                    {
                        tempPlayer = m_dSoccerTeamData.m_pLinesPeople[i][j];
                        tmpPlayerPos.x = tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                        tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                        
                        // Uses the same squared threshold DribbleSensitiveDisSqr as the first
                        // pass.
                        if ((dribblePlayerPos - tmpPlayerPos).sqrMagnitude <= ParamLoader.DribbleSensitiveDisSqr)
                        {
                            // Radial push only; no line shift happens in this pass, so only the
                            // offset queue grows.
                            tempPos = tmpPlayerPos - dribblePlayerPos;
                            tempPos = dribblePlayerPos + (tempPos.normalized) * ParamLoader.DribbleAvoidRadius;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.x = tempPos.x - tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
                            tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset.z = tempPos.z -
                                m_dSoccerTeamData.m_dPlayersLines[tempPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex];
                            m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Add(tempPlayer);
                        }
                    }
                }
            }
        }
    }


    //判断球员是否应该回到自己的区域内(x只是球员偏移一小段，可是在z上发生了线变换，球员需要及时回到这条线的正确位置上)
    //在此之前一定要判定控球球员是后卫等情况
    public void JudgeThePlayerShouldRunBack()
    {
        //更新控球球员位置
        dribblePlayerPos = m_dSoccerTeamData.m_pControllingPlayer.Pos();
        // Samples the carrier's current position; both queue scans below measure distance from it.
        tmpPlayerPos = Vector3.zero;

        //判定是否有跨行的球员
        for (int i = 0; i < m_dSoccerTeamData.m_pPlayersNotInRightRow.Count; /*not add*/ )
        {
            // Distance is taken from the player's source stand point (base x on the z of
            // zSrcLineIndex's line), not from the shifted one, so the player is released once its
            // home spot is clear of the carrier. With DribbleReturnBackDisSqr at 36, a home spot 6
            // or more away releases it.
            tmpPlayerPos.x = m_dSoccerTeamData.m_pPlayersNotInRightRow[i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
            tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pPlayersNotInRightRow[i].m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
            Vector3 distance = tmpPlayerPos - dribblePlayerPos;

            // Players still inside the return distance stay queued and keep their shift; the next
            // call examines them again.
            if (distance.sqrMagnitude >= ParamLoader.DribbleReturnBackDisSqr)
            {
                // Restores the line index and clears runOffset together, so a player queued for a
                // row shift also loses any radial offset it picked up.
                m_dSoccerTeamData.m_pPlayersNotInRightRow[i].m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dSoccerTeamData.m_pPlayersNotInRightRow[i].m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
                m_dSoccerTeamData.m_pPlayersNotInRightRow[i].m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
                // The loop header has no increment: after a removal the next entry slides into
                // index i, so i stays put and advances only when an entry is kept.
                m_dSoccerTeamData.m_pPlayersNotInRightRow.Remove(m_dSoccerTeamData.m_pPlayersNotInRightRow[i]);
            }
            else
            {
                // Kept entries are skipped by advancing i; this is the only path that moves the
                // loop forward.
                i++;
            }
        }

        //判定是否有非直接性，位置不准球员
        for (int i = 0; i < m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Count; /*not add*/)
        {
            // Same release rule for radially offset players: their source stand point must be at
            // least the return distance from the carrier.
            tmpPlayerPos.x = m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
            tmpPlayerPos.z = m_dSoccerTeamData.m_dPlayersLines[m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i].m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
            Vector3 distance = tmpPlayerPos - dribblePlayerPos;

            if (distance.sqrMagnitude >= ParamLoader.DribbleReturnBackDisSqr)
            {
                // ZLineIndex is reset here as well, which matters for a player that was both
                // shifted to another line and given an offset.
                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i].m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i].m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex;
                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i].m_dMyPlayerBaseData.m_pStandPositionParameter.runOffset = Vector3.zero;
                m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff.Remove(m_dSoccerTeamData.m_pPlayersNotInRightPosRunOff[i]);
            }
            else
            {
                // As in the first scan, i advances only past entries that remain queued.
                i++;
            }
        }

        //v2021-7-19 当前球员是后卫时，针对中卫线进行处理，当发生30码区域内的事件时，后卫线上的其他球员要辅助向控球球员转移，控制住中线
        switch(m_dSoccerTeamData.m_pControllingPlayer.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
        {
            case PlayerFourPosition.rearguard:
                //当前球员在自己所在列区域内严格控制住中线位置，说明没有发生对于我方来讲严重威胁的人事件
                if (Mathf.Abs(m_dSoccerTeamData.m_pControllingPlayer.Pos().z - m_dSoccerTeamData.m_dPlayersLines[1]) > ParamLoader.AttackNormalDistance * 2.0f)
                {
                    //当前行，没有被改变就换到30码后
                    if (!m_dSoccerTeamData.m_dHasChangePlayerNum[1])
                    {
                        ChangeLineNumber(1);
                    }
                }
                //当前球员没有在自己所在列区域内严格控制住中线位置，说明发生了非常严重的对于我方来讲没有办法协防的人事件，但是对方还未射正
                else
                {
                    //放回30码之前的所有球员，尤其是中后卫
                    //当前行，如果被改变就恢复
                    if (m_dSoccerTeamData.m_dHasChangePlayerNum[1])
                    {
                        ReturnLineNumber(1);
                    }
                }

                //20码之前的所有球员都跟随移动，除了中锋，全部向边路靠拢，便于之后的防守反击(最后发现还是后卫移动防守反击，防守反击，防止对方转身45度进攻与我方45度形成威胁，打乱节奏，所以后卫也要动)
                for (int i = 2; i <= 5; i++)
                {
                    if (m_dSoccerTeamData.m_dHasChangePlayerNum[i])
                    {
                        ReturnLineNumber(i);
                    }
                }
                break;

            // Any other carrier position restores every flagged line from 1 to 5, undoing all
            // spreading done by ChangeLineNumber.
            default:
                //v2021.3.3，前场进攻严重威胁的对方点，我方除了攻击队员外，全部要回归初始位置，因为对方是后场出球，我方向后撤很有可能会暴露空当
                for(int j = 1; j <= 5; j++)
                {
                    //20码之前的所有球员都恢复初始位置
                    if (m_dSoccerTeamData.m_dHasChangePlayerNum[j])
                    {
                        ReturnLineNumber(j);
                    }
                }
                break;
        }
    }


    //如果当前线上人数为特定个数，则要改变球员横向位置(按照GameRegionUnit.cs)
    public void ChangeLineNumber(int line)
    {
        //判断当前行是否有球员
        if (line < 1 || line > 5)
        {
            return;
        }
        //反转当前行人数是否需要变化
        m_dSoccerTeamData.m_dHasChangePlayerNum[line] = true;

        // The flag is already set before the player count is read, so a line with zero or one
        // player is still marked as changed and will later be passed to ReturnLineNumber.
        int lineNum = m_dSoccerTeamData.m_pLinesPeople[line].Count;

        //排序，保证从左至右的横坐标，且都为未横向变换(未来会有超过10名球员的比赛，但要加入自定义阵容，可以用修改GameRegionUnit脚本来解决)
        for (int j = 0; j < lineNum - 1; j++)
        {
            // Bubble sort of the m_pLinesPeople[line] list itself by ascending xBaseStandPos. The
            // new order persists after this method, and ReturnLineNumber does not revert it.
            // Example: x values 2, -1, 0 become -1, 0, 2.
            for (int i = 0; i < lineNum - 1 - j; i++)
            {
                if (m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos > m_dSoccerTeamData.m_pLinesPeople[line][i + 1].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos)
                {
                    //交换
                    tempPlayer = m_dSoccerTeamData.m_pLinesPeople[line][i];
                    m_dSoccerTeamData.m_pLinesPeople[line][i] = m_dSoccerTeamData.m_pLinesPeople[line][i + 1];
                    m_dSoccerTeamData.m_pLinesPeople[line][i + 1] = tempPlayer;
                }
            }
        }

        //具体对于每种情况的预定义赋值
        if (lineNum == 1)
        {
            // A single player keeps its x. Counts above five match no branch below, so such a line
            // is sorted and flagged but no x changes.
            return;
        }
        else if (lineNum == 2)
        {
            //守门员以外的其他球员都变成中轴线站位
            for (int i = 0; i <= lineNum - 1; i++)
            {
                //除了当前控球球员外，其他球员只管回归就好
                if (m_dSoccerTeamData.m_pLinesPeople[line][i] != m_dSoccerTeamData.m_pControllingPlayer)
                {
                    // Two players: each one that is not the carrier gets standMiddle, so with the
                    // carrier in the line only its partner moves, and without it both end up at
                    // the same x.
                    m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle;
                }
            }
        }
        else if (lineNum == 3)
        {
            // dealPlayerNum counts only non-carrier players, so slots are handed out in x order
            // among the others, while the carrier keeps its x wherever it sits in the sorted list.
            int dealPlayerNum = 0;
            for (int i = 0; i <= lineNum - 1; i++)
            {
                //除了当前控球球员外，其他球员只管回归就好
                if (m_dSoccerTeamData.m_pLinesPeople[line][i] != m_dSoccerTeamData.m_pControllingPlayer)
                {
                    if (dealPlayerNum == 0)
                    {
                        // Three players: the first two non-carriers by ascending x get
                        // -centerBackStandEdgeMiddle and +centerBackStandEdgeMiddle. A third
                        // non-carrier, present only when the carrier is not in this line, keeps
                        // its x.
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -GameRegion.centerBackStandEdgeMiddle;
                    }
                    else if (dealPlayerNum == 1)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle;
                    }
                    dealPlayerNum++;
                }
            }
        }
        else if (lineNum == 4)
        {
            int dealPlayerNum = 0;
            for (int i = 0; i <= lineNum - 1; i++)
            {
                //除了当前控球球员外，其他球员只管回归就好
                if (m_dSoccerTeamData.m_pLinesPeople[line][i] != m_dSoccerTeamData.m_pControllingPlayer)
                {
                    if (dealPlayerNum == 0)
                    {
                        // Four players: non-carriers in x order get -centerBackStandEdge,
                        // standMiddle and +centerBackStandEdge; a fourth non-carrier, present only
                        // without the carrier, keeps its x.
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -GameRegion.centerBackStandEdge;
                    }
                    else if (dealPlayerNum == 1)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.standMiddle;
                    }
                    else if (dealPlayerNum == 2)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge;
                    }
                    dealPlayerNum++;
                }
            }
        }
        else if (lineNum == 5)
        {
            int dealPlayerNum = 0;
            for (int i = 0; i <= lineNum - 1; i++)
            {
                //除了当前控球球员外，其他球员只管回归就好
                if (m_dSoccerTeamData.m_pLinesPeople[line][i] != m_dSoccerTeamData.m_pControllingPlayer)
                {
                    if (dealPlayerNum == 0)
                    {
                        // Five players: non-carriers in x order get -centerBackStandEdge,
                        // -centerBackStandEdgeMiddle, +centerBackStandEdge and
                        // +centerBackStandEdgeMiddle; a fifth non-carrier, present only without
                        // the carrier, keeps its x.
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -GameRegion.centerBackStandEdge;
                    }
                    else if (dealPlayerNum == 1)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = -GameRegion.centerBackStandEdgeMiddle;
                    }
                    else if (dealPlayerNum == 2)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdge;
                    }
                    else if (dealPlayerNum == 3)
                    {
                        m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = GameRegion.centerBackStandEdgeMiddle;
                    }
                    dealPlayerNum++;
                }
            }
        }
    }


    //如果已经发生区域变化，需要将同区域的球员恢复到初始位(按照GameRegionUnit.cs)
    public void ReturnLineNumber(int line)
    {
        //判断当前行是否有球员
        if (line < 1 || line > 5)
        {
            // Out-of-range lines return without clearing any flag.
            return;
        }
        //当前行人数未变化
        m_dSoccerTeamData.m_dHasChangePlayerNum[line] = false;

        // The flag is cleared before anything else, even for an empty line.
        int lineNum = m_dSoccerTeamData.m_pLinesPeople[line].Count;

        //对于每种情况以外的共性赋值
        for (int i = 0; i <= lineNum - 1; i++)
        {
            // Every player in the line, the carrier included, goes back to xSrcBaseStandPos. This
            // also undoes base-x swaps made during dribbling for players in this line, but the
            // list order left by ChangeLineNumber's sort is not reverted.
            m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = m_dSoccerTeamData.m_pLinesPeople[line][i].m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        }
    }
}
