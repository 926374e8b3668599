/*
 * Turns a shooter's position and intended angle into a shot angle, a world direction and a launch
 * velocity, and builds pass velocities from passing skill, distance and, for open passes, a
 * progress value. It also scores teammates to pick a pass receiver or the next player to take
 * control. The rest keeps the team's shared state in m_dSoccerTeamData: who controls the ball, who
 * receives it, who serves, which goals and areas the side uses, and its defensive lines.
 * SetControllingPlayer may plan a new attack as a side effect, and ChangeGameRegion must run
 * before anything that reads the team's goals.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public partial class SoccerTeam : MonoBehaviour {
#region 参数提取计算

    /// <summary>
    /// 中后场，提取coeff方向
    /// </summary>
    /// <param name="ShootPosition"></param>
    /// <param name="destAngle"></param>
    public void GetRightRegionFrontcourtAngle(Vector3 ShootPosition,ref float destAngle)
    {
        // Five angles are measured from the +z axis to points on the line z = pitchLeftBottom.z:
        // one corner, one goal edge, the centre, the other goal edge and the other corner, each
        // seen from the shooter.
        float AngleRightTop = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float AngleHGRT = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.goalXEdge, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float AngleLine = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(0, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float AngleHGLT = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(-GameRegion.goalXEdge, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float AngleLeftTop = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(-GameRegion.pitchRightTop.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);

        // Negative results are moved into 0 to 360, so -30 becomes 330; the modular arithmetic
        // below and isBetweenAngle need every angle in that range.
        AngleRightTop = (AngleRightTop < 0) ? 360.0f + AngleRightTop : AngleRightTop;
        AngleHGRT = (AngleHGRT < 0) ? 360.0f + AngleHGRT : AngleHGRT;
        AngleLine = (AngleLine < 0) ? 360.0f + AngleLine : AngleLine;
        AngleHGLT = (AngleHGLT < 0) ? 360.0f + AngleHGLT : AngleHGLT;
        AngleLeftTop = (AngleLeftTop < 0) ? 360.0f + AngleLeftTop : AngleLeftTop;
        // diff is the arc from the left corner to the right corner, counted through 0 if it wraps,
        // and averageAngle is its middle: corners at 300 and 60 give diff 120 and averageAngle 0.
        float diff = (360.0f - AngleLeftTop + AngleRightTop) % 360.0f;
       
        float averageAngle = (AngleLeftTop + diff / 2.0f) % 360.0f;

        float averageDiff = (360.0f + AngleLine - AngleHGRT) % 360.0f;

        float fromAngle = (360.0f + AngleLine - 3.0f * averageDiff) % 360.0f;

        
        averageDiff = (360.0f + AngleHGLT - AngleLine) % 360.0f;

        float toAngle = (360.0f + AngleLine + 3.0f * averageDiff) % 360.0f;


        // An angle already inside the goal arc is kept as it is.
        if (isBetweenAngle(destAngle, AngleHGRT, AngleHGLT))
        {
            return;
        }
        float destAngleMin = 0.0f;
        float destAngleMax = 0.0f;
        // A near miss on the HGRT side, up to three half-widths out, is drawn again at random
        // inside the goal half between HGRT and Line.
        if (isBetweenAngle(destAngle, fromAngle, AngleHGRT))
        {

            destAngleMin = AngleHGRT;
            destAngleMax = AngleLine;
            // If the band crosses 0, such as 350 to 10, the upper piece is picked with a chance
            // equal to its share of the whole arc (10 of 20 here), so the draw stays even over the
            // whole band.
            if (destAngleMin <= destAngleMax)
            {
                destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, destAngleMax);
            }
            else
            {
                if (MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, 1.0f) < ((360.0f - destAngleMin) / (360.0f - destAngleMin + destAngleMax)))
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, 360.0f);
                }
                else
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, destAngleMax);
                }
            }
            return;
        }
        // A near miss on the HGLT side is drawn again inside the other half of the goal, between
        // Line and HGLT.
        if (isBetweenAngle(destAngle, AngleHGLT, toAngle))
        {
            destAngleMin = AngleLine;
            destAngleMax = AngleHGLT;
            if (destAngleMin <= destAngleMax)
            {
                destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, destAngleMax);
            }
            else
            {
                if (MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, 1.0f) < ((360.0f - destAngleMin) / (360.0f - destAngleMin + destAngleMax)))
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, 360.0f);
                }
                else
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, destAngleMax);
                }
            }
            return;
        }
        // A wider miss between the corner midpoint and HGRT is moved into the band between the
        // right corner and the goal edge, outside the goal.
        if (isBetweenAngle(destAngle, averageAngle, AngleHGRT))
        {
            destAngleMin = AngleRightTop;
            destAngleMax = AngleHGRT;
            if (destAngleMin <= destAngleMax)
            {
                destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, destAngleMax);
            }
            else
            {
                if (MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, 1.0f) < ((360.0f - destAngleMin) / (360.0f - destAngleMin + destAngleMax)))
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, 360.0f);
                }
                else
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, destAngleMax);
                }
            }
            return;
        }
        else
        {
            // Every other angle is moved into the band between the HGLT goal edge and the left
            // corner.
            destAngleMin = AngleHGLT;
            destAngleMax = AngleLeftTop;
            if (destAngleMin <= destAngleMax)
            {
                destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, destAngleMax);
            }
            else
            {
                if (MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, 1.0f) < ((360.0f - destAngleMin) / (360.0f - destAngleMin + destAngleMax)))
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, destAngleMin, 360.0f);
                }
                else
                {
                    destAngle = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0.0f, destAngleMax);
                }
            }
            return;
        }

    }

    /// <summary>
    /// Bounds are read going up from fromAngle to toAngle; when toAngle is not above fromAngle, the
    /// arc wraps through 0, so from 350 to 10 takes in 5. Equal bounds let every angle through.
    /// </summary>
    private bool isBetweenAngle(float desAngle, float fromAngle, float toAngle)
    {
        if (desAngle >= fromAngle && desAngle <= toAngle)
        {
            return true;
        }
        if (desAngle >= fromAngle && toAngle <= fromAngle)
        {
            return true;
        }
        if (desAngle <= toAngle && toAngle <= fromAngle)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 提取射门方向
    /// </summary>
    /// <param name="passer"></param>
    /// <param name="rockDir"></param>
    /// <param name="desAngle"></param>
    public void GetShootDir(MyPlayerBase passer, ref Vector3 rockDir, ref float desAngle)
    {
        // The region helper is chosen by the team's side and by which half of the pitch, judged by
        // the sign of z, the shooter stands in. Any other region value leaves desAngle unchanged.
        switch (passer.Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (passer.Pos().z < 0)
                {
                   
                    GetLeftRegionBackcourtAngle(passer.Pos(), ref desAngle);
                }
                else
                {
                    GetLeftRegionFrontcourtAngle(passer.Pos(), ref desAngle);    
                }
                break;
            case team_region.right:
                if (passer.Pos().z > 0)
                {
                    GetRightRegionBackcourtAngle(passer.Pos(), ref desAngle);
                }
                else
                {
                    GetRightRegionFrontcourtAngle(passer.Pos(), ref desAngle);
                }
                break;
        }
        // The adjusted angle is then turned into a direction vector by the shooter's own player
        // object.
        rockDir = passer.m_dMyPlayerBaseData.m_pPlayer.RockHeading(desAngle);
    }

    public Vector3 MyTeamGetShootSpeed(MyPlayerBase passer,Vector3 rockDir)
    {
        //射门目的地点
        Vector3 destPos = Vector3.zero;

        //提取球的位置
        Vector3 ballPos = SoccerBall.Pos();
        

        //findDestPos
        MathCal.GetIntersectPointWithPitch(ballPos, rockDir, ref destPos);
        // The target height is drawn at random between the heights of the opponent goal's two
        // posts, so shots vary in height.
        destPos.y =  MyRange.GetRandomFloat((int)DateTime.Now.Ticks, OpponentsGoal().m_vLeftBottomPost.y, OpponentsGoal().m_vRightTopPost.y);
        Vector3 passSpeed = GetShootSpeed(ballPos,destPos,passer);
        return passSpeed;
    }

    // 提取射门力度
    public Vector3 GetShootSpeed(Vector3 ballPos,Vector3 destination, MyPlayerBase shooter)
    {
        // Height is removed before normalising, so the flat speed equals the shooter's maximum
        // shot speed exactly. A target straight above or below the ball gives no flat speed, as
        // Unity normalises a zero vector to zero.
        Vector3 passdir = (destination - ballPos);
        passdir.y = 0;
        float forceSize = PlayerCapacitySteeringClass.GetMaxShootSpeed(shooter.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPower);
        passdir = passdir.normalized * forceSize;


        // The upward part comes from the ball's own rule for that speed and the two points.
        passdir.y = SoccerBall.GetYShootSpeed(forceSize, ballPos, destination);
        return passdir;
    } 

    //计算传球速度
    public static Vector3 GetSpeedPassToReceiver(Player fromPlayer,Player toPlayer)
    {
        return GetSpeedPassToReceiver(fromPlayer.m_player,toPlayer.m_player);
    }
  
    public static Vector3 GetSpeedPassToReceiver(MyPlayerBase passer, MyPlayerBase receiver)
    {

        // The landing point depends on the passer's passing precision and may not be the
        // receiver's exact spot.
        Vector3 landPos = PlayerCapacitySteeringClass.GetPassLandPosition(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPrecise, passer.Pos(), receiver.Pos());
        // A pass to the goalkeeper ignores precision and aims at the keeper's position.
        if (receiver.Role() == PlayerRole.goal_keeper)
        {
            landPos = receiver.Pos();
        }

        float passForceSize = 0;

        // The flat speed depends on passing power and on the distance between the two players.
        passForceSize = PlayerCapacitySteeringClass.GetPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower, passer.Pos(), receiver.Pos());
       
        Debug.Log("XZspeed" + passForceSize.ToString());
        Vector3 passdir = SoccerBall.getBallFlyingToPositionSpeed(SoccerBall.Pos(), landPos, passForceSize);
        // The vertical part is held between zero and the lift allowed for that flat speed, so a
        // pass never starts downward and is never lofted higher than that limit.
        passdir.y = Mathf.Clamp(passdir.y, 0.0f, SoccerBall.GetHitBallYSpeed(passForceSize));
        Debug.Log("Y" + passForceSize.ToString());
        return passdir;
    }

    //传给空人的传球，fire角度为藏，调控速度比例
    public static Vector3 GetSpeedPassToNobody(MyPlayerBase passer, float progress, Vector3 hitDir)
    {
        float passForceSize = 0;
        passForceSize = PlayerCapacitySteeringClass.GetMaxPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower);

        // The speed scales from 30% to 80% of the maximum as progress goes from 0 to 1, with 5 as
        // a floor: a maximum of 20 gives 6 at progress 0 and 16 at progress 1, and a maximum of 10
        // at progress 0 gives 3, raised to 5.
        passForceSize = Mathf.Clamp((0.3f + progress * 0.5f) * passForceSize, 5.0f, passForceSize);

        Vector3 passSpeed = hitDir.normalized * passForceSize;
        // These passes rise with half the lift allowed for their flat speed.
        passSpeed.y = SoccerBall.GetHitBallYSpeed(passForceSize) / 2;

        return passSpeed;
    } 
    #endregion

    #region 主要方法
    #region 射门

    //通知球射门
    public void ShootBall(Vector3 speed,float magenvlisi,int id)
    {
        // The kick goes to the pitch's ball first; then every player is told, with id as the
        // sender, that a shot has been made.
        Pitch().Ball().Kick(speed);
        //广播射门消息
        MessageDispatcher.GetInstance().DispatchMsg(MessageSendTarget.Mst_AllPlayers,
            id, MessageType.Msg_HasShoot, null);
    }
    #endregion

    public void StealSuccessful(MyPlayerBase slidingPlayer)
    {//找到最近的队员，然后改变对方的控制队员
        // The closest player is worked out again first so that the pitch hands control to an
        // up-to-date player, and support is set up only after that.
        CalculateClosestPlayerToBall();
        Pitch().SetControlTeam(m_dSoccerTeamData.m_Color, m_dSoccerTeamData.m_pPlayerClosestToBall);
        //让离球近的队友找最好的位置支持
        SetSupportingPlayer(GetBestSupportingAttacker());
    }

    #region 传球
    public MyPlayerBase GetPassPlayer(MyPlayerBase passer)
    {
        //计算队员传球的接受程度
        float result = 0.0f;
        Vector3 currentFoward = passer.Heading();
        Vector3 passerPos = passer.Pos();

        float angle = 0.0f;
        float tempScore = -1.0f;
        MyPlayerBase bestReceiver = null;
        // Scores mix direction (40%) and distance (60%). The distance part is 1 at a squared
        // distance of 225 (15 units) and falls to 0 at 0 or at 450 and beyond. A teammate straight
        // ahead at 15 units scores 1.0; one at 90 degrees and 10 units scores 0.2 + 0.6 × (1 −
        // 125/225), about 0.47.
        float distweight = 225;
        foreach (MyPlayerBase p in m_dSoccerTeamData.m_pPlayers)
        {
            if (p != passer)
            {
                result = 0;
                angle = Vector3.Angle(currentFoward, p.Pos() - passerPos);
                result += 0.4f * (180 - angle) / 180;
                result += 0.6f * (1 - Mathf.Abs(
                    Mathf.Clamp((p.Pos() - passerPos).sqrMagnitude, 0, 2 * distweight) - distweight) / distweight);
                // The best score starts at -1, so the first teammate checked always takes the
                // lead. Ties keep the earlier player, the goalkeeper counts as a candidate, and
                // null comes back only if the passer is the only member.
                if (result > tempScore)
                {
                    tempScore = result;
                    bestReceiver = p;
                }
            }

        }
        return bestReceiver;

    }
    public void HasPass(MyPlayerBase passer, MyPlayerBase receiver)
    {
        // Control moves to the receiver before the messages go out, which may start attack
        // planning; passer and receiver each get their message sent to themselves.
        SetControllingPlayer(receiver);

        //执行Attacking状态
        MessageDispatcher.GetInstance().DispatchMsg(passer.ID(), passer.ID(), MessageType.Msg_Attacking);
        MessageDispatcher.GetInstance().DispatchMsg(receiver.ID(), receiver.ID(), MessageType.Msg_ReceiveBall);
    }
    #endregion
    public MyPlayerBase GetNextControlPlayer(MyPlayerBase currentPlayer)
    {
        MyPlayerBase bestPlayer = null;
        float bestScore = 0.0f;
        float result = 0.0f;
        float distToBallSq = 0.0f;
        float angle = 0.0f;

        // Scores are 0.001 + 0.3 × (180 − angle)/180 + 0.7 × (324 − d²)/324, where d² is the
        // squared distance to the ball, capped at 324 (18 units). A player 9 units away at 60
        // degrees scores 0.001 + 0.2 + 0.525 = 0.726.
        float distWeight = 18 * 18;//球员离球距离的上限
        float angleWeight = 0.3f;//踢球角度的权值（越小越好）
        float distToBallWeight = 0.7f;//球员离球的距离权值
        Vector3 ballPos = SoccerBall.Pos();
        Vector3 tempPos = Vector3.zero;
        Vector3 goalFacing = OpponentsGoal().Facing();//球门朝向

        foreach (MyPlayerBase p in m_dSoccerTeamData.m_pPlayers)
        {
            if (p != currentPlayer && p.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                tempPos = p.Pos();
                // The 0.001 base means every candidate beats the starting best score of 0. Null
                // comes back only when there is no outfield player other than currentPlayer.
                result = 0.001f;
                angle = Mathf.Clamp(Vector3.Angle(goalFacing, tempPos - ballPos), 0.0f, 180.0f);


                distToBallSq = Mathf.Clamp((tempPos - ballPos).sqrMagnitude, 0, distWeight);
                result += angleWeight * (180 - angle) / 180;
                result += distToBallWeight * (distWeight - distToBallSq) / distWeight;

                if (bestScore < result)
                {
                    bestScore = result;
                    bestPlayer = p;
                }
            }

        }
        return bestPlayer;
    }
    #endregion

    #region 队伍管理
    public List<MyPlayerBase> GetMembers()
    {
        return m_dSoccerTeamData.m_pPlayers;
    }

    public Goal HomeGoal()
    {
        return m_dSoccerTeamData.m_pHomeGoal;
    }

    public Goal OpponentsGoal()
    {

        return m_dSoccerTeamData.m_pOpponentsGoal;
    }

    public SoccerPitch Pitch()
    {
        return m_dSoccerTeamData.m_pPitch;
    }

    public SoccerTeam GetOpponents()
    {
        return m_dSoccerTeamData.m_pOpponents;
    }

    public void SetOpponents(SoccerTeam opps)
    {
        m_dSoccerTeamData.m_pOpponents = opps;
    }

    public team_color Color()
    {
        return m_dSoccerTeamData.m_Color;
    }

    public MyPlayerBase GetPlayerCloestToBall()
    {
        return m_dSoccerTeamData.m_pPlayerClosestToBall;
    }

    public float ClosestDistToBallSq()
    {
        return m_dSoccerTeamData.m_dDistSqToBallOfClosestPlayer;
    }


    /// <summary>
    /// 提取离家最近的队员
    /// </summary>
    /// <returns></returns>
    public MyPlayerBase GetCloestPlayerToHomeGoalExciptGK()
    {
        // Class-level fields are used as scratch space rather than locals. Only the distance along
        // z to the home goal's centre counts, the first of two equal distances wins, and a team
        // with only a goalkeeper gives null.
        minPos = Mathf.Infinity;
        HomeGoalZpos = m_dSoccerTeamData.m_pHomeGoal.m_vCenter.z;   
        tempMyPlayerBase = null;
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        foreach (MyPlayerBase member in tempPlayersList)
        {
            if (member.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                playerPos = member.Pos();
                tempPosDis = Mathf.Abs(playerPos.z - HomeGoalZpos);
                if (tempPosDis < minPos)
                {
                    minPos = tempPosDis;
                    tempMyPlayerBase = member;
                }

            }
        }
        return tempMyPlayerBase;
    }




    public MyPlayerBase GetReceiver()
    {
        return m_dSoccerTeamData.m_pReceivingPlayer;
    }

    public void SetReceiver(MyPlayerBase plyr)
    {
        m_dSoccerTeamData.m_pReceivingPlayer = plyr;
    }

    public MyPlayerBase GetControllingPlayer()
    {
        return m_dSoccerTeamData.m_pControllingPlayer;
    }
    public void SetControllingPlayer(MyPlayerBase plyr)
    {
        // A side that plays by itself (red, or blue while the human is idle) plans a new attack,
        // and only when control really moves to another player that is not null; the timer is
        // restarted so the plan is not at once worked out again.
        if (m_dSoccerTeamData.m_Color == team_color.red || MyControlPlayerStates.RunWithoutBall.IsIdle(Pitch().m_dSoccerPitchData.m_pControlledPlayer))
        {
            if (m_dSoccerTeamData.m_pControllingPlayer != plyr && plyr != null)
            {
                FindBestWayToAttack(plyr.Pos());
                m_dSoccerTeamData.m_pFigureFindWayUpdateTime.ReEnableRegulator();
            }
        }
        // The new player is stored only after the check above, which has to compare it with the
        // old one.
        m_dSoccerTeamData.m_pControllingPlayer = plyr;
        if (plyr != null)
        {
            // Any new player that is not null also resets the pitch's line update timer for that
            // player's position group.
            m_dSoccerTeamData.m_pPitch.ResetLineUpdateTime(plyr.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition);
        }

    }
    /// <summary>
    /// 判断本队是否控球
    /// </summary>
    /// <returns></returns>
    public bool InControl()
    {
        // Having a controlling player is the only test; the receiver plays no part.
        if (m_dSoccerTeamData.m_pControllingPlayer != null)
        {
            return true;
        }
        else
            return false;
    }

    public void LostControl()
    {
        // Only the controller is cleared; the receiver and the serve flags keep their values.
        m_dSoccerTeamData.m_pControllingPlayer = null;
    }

    /// <summary>
    /// 设置发球队方法
    /// </summary>
    /// <param name="serve"></param>
    public void SetIsServeTeam(bool serve)
    {
        m_dSoccerTeamData.isServeTeam = serve;
        if (m_dSoccerTeamData.isServeTeam)
        {

            // A serving team uses its last two members: the second to last receives and the last
            // one controls. This needs at least two players, and it sets the fields directly, so
            // no attack planning or line reset happens.
            m_dSoccerTeamData.m_pReceivingPlayer = m_dSoccerTeamData.m_pPlayers[m_dSoccerTeamData.m_pPlayers.Count - 2];
            m_dSoccerTeamData.m_pControllingPlayer = m_dSoccerTeamData.m_pPlayers[m_dSoccerTeamData.m_pPlayers.Count - 1];
            
        }
        else//都变成null
        {
            m_dSoccerTeamData.m_pReceivingPlayer = null;
            m_dSoccerTeamData.m_pControllingPlayer = null;
        }

    }
    public bool GetIsServeTeam()
    {
        return m_dSoccerTeamData.isServeTeam;
    }

    /// <summary>
    /// 根据ID查找队员
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public MyPlayerBase GetPlayerFromID(int id)
    {

        // The first player with a matching ID is returned, or null if none has it.
        foreach (MyPlayerBase plyr in m_dSoccerTeamData.m_pPlayers)
        {
            if (plyr.ID() == id)
            {
                return plyr;
            }
        }
        return null;

    }
    public string Name()
    {
        // Any colour other than blue is named "Red".
        if (m_dSoccerTeamData.m_Color == team_color.blue)
        {
            return "Blue";
        }
        else
            return "Red";
    }


    /// <summary>
    /// 返回player Role
    /// </summary>
    /// <returns></returns>
    public MyPlayerBase GetServer()
    {
        return teamServer;
    }

    /// <summary>
    /// 设置Team Server Role
    /// </summary>
    /// <param name="index"></param>
    public void SetServer(int index)
    {
        // Every member's server flag is cleared first, so at most one is set. A negative index
        // leaves the team with no server, and an index at or past the count throws.
        teamServer = null;
        foreach (MyPlayerBase plyr in GetMembers())
        {
            plyr.SetIsServer(false);

        }
        if (index >= 0)
        {
            teamServer = GetMembers()[index];
            teamServer.SetIsServer(true);
        }
    }

    /// <summary>
    /// 设置Team Server Role
    /// </summary>
    /// <param name="Server"></param>
    public void SetServer(MyPlayerBase Server)
    {

        // Only a member equal to Server gets the flag, but teamServer is set to Server even if it
        // is null or not on this team, and in that case no member is flagged.
        foreach (MyPlayerBase plyr in GetMembers())
        {
            if (plyr == Server)
            {
                plyr.SetIsServer(true);

            }
            else
                plyr.SetIsServer(false);

        }

        teamServer = Server;

    }
    /// <summary>
    /// 返回player接球人 Role
    /// </summary>
    /// <returns></returns>
    public MyPlayerBase GetServeReceiver()
    {
        return m_dSoccerTeamData.m_pReceivingPlayer;
    }
    /// <summary>
    /// 设置Team接球人 Role
    /// </summary>
    /// <param name="index"></param>
    public void SetServeReceiver(int index)
    {
        // Like SetServer(int): all receiver flags are cleared, then at most one is set, and a
        // negative index leaves the receiver null.
        m_dSoccerTeamData.m_pReceivingPlayer = null;
        foreach (MyPlayerBase plyr in GetMembers())
        {
            plyr.SetIsServeReceiver(false);

        }
        if (index >= 0)
        {
            m_dSoccerTeamData.m_pReceivingPlayer = GetMembers()[index];
            m_dSoccerTeamData.m_pReceivingPlayer.SetIsServeReceiver(true);
        }
    }
    /// <summary>
    /// 设置Team接球人 Role
    /// </summary>
    /// <param name="index"></param>
    public void SetRerveReceiverNotClear(int index)//传入传球的下标
    {
        // Other members' flags are not cleared, so several may be flagged at once; a negative
        // index keeps the previous receiver.
        if (index >= 0)
        {
            m_dSoccerTeamData.m_pReceivingPlayer = GetMembers()[index];
            m_dSoccerTeamData.m_pReceivingPlayer.SetIsServeReceiver(true);
        }
    }

    public void SetGoalKeeperControlBall()
    {
        m_dSoccerTeamData.m_pGoalKeeperGetTheBall = true;
        // Any teammate who is trying to win the ball is sent back to its usual state, with 0 as
        // the sender.
        if (m_dSoccerTeamData.m_pPlayerStealing != null)//鉴防停止
        {
            MessageDispatcher.GetInstance().DispatchMsg(0, m_dSoccerTeamData.m_pPlayerStealing.ID(), MessageType.Msg_ReturnCommonState);
        }
        // On the blue side the pitch's controlled player is switched to running without the ball,
        // and only if it is driving a player. On the red side the opponents' controlling player is
        // sent back to its usual state.
        if (m_dSoccerTeamData.m_Color == team_color.blue)//蓝队
        {
            if (SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer != null)
            {
                SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.GetFSM().ChangeState(MyControlPlayerStates.RunWithoutBall.GetInstance());

            }
        }
        else//红队
        {
            if (GetOpponents().m_dSoccerTeamData.m_pControllingPlayer != null)
            {
                MessageDispatcher.GetInstance().DispatchMsg(0, this.GetOpponents().
    m_dSoccerTeamData.m_pControllingPlayer.ID(), MessageType.Msg_ReturnCommonState);
            }

        }
    }

    public void SetGoalKeeperUnControlBall()
    {
        m_dSoccerTeamData.m_pGoalKeeperGetTheBall = false;
    }
    #endregion

    #region 区域初始化和初始化重新规划
    /// <summary>
    /// 改变主客队队伍方向
    /// </summary>
    /// <param name="tempRegion"></param>
    public void ChangeGameRegion(team_region tempRegion)
    {
        // Left makes the right goal the target and the left goal and areas home; right is the
        // mirror. A new support spot calculator is made for the side on every call.
        switch (tempRegion)
        {
            case team_region.left:
                m_dSoccerTeamData.m_pTeamRegion = team_region.left;

                m_dSoccerTeamData.m_pSupportSpotCalc = new SupportSpotCalculator(team_region.left, this);

                m_dSoccerTeamData.m_pOpponentsGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightGoal;

                m_dSoccerTeamData.m_pHomeGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftGoal;

                m_dSoccerTeamData.m_pHomeBigExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftBigExclusionArea;
                m_dSoccerTeamData.m_pHomeSmallExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftSmallExclusionArea;
                break;
            case team_region.right:

                m_dSoccerTeamData.m_pTeamRegion = team_region.right ;

                m_dSoccerTeamData.m_pSupportSpotCalc = new SupportSpotCalculator(team_region.right, this);

                m_dSoccerTeamData.m_pOpponentsGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pLeftGoal;

                m_dSoccerTeamData.m_pHomeGoal = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightGoal;

                m_dSoccerTeamData.m_pHomeBigExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightBigExclusionArea;
                m_dSoccerTeamData.m_pHomeSmallExclusionArea = m_dSoccerTeamData.m_pPitch.m_dSoccerPitchData.m_pRightSmallExclusionArea;
                break;
        }

        //为ForcesFigureAssist类初始化动态变量
        m_dSoccerTeamData.m_pForcesFigureAssistCal = new ForcesFigureAssist();
        // The force helper is rebuilt after the switch because it needs the new opponent goal's
        // centre, and it is rebuilt even for a region value the switch does not handle.
        m_dSoccerTeamData.m_pForcesFigureAssistCal.CalculateH(m_dSoccerTeamData.m_pOpponentsGoal.m_vCenter);
    }
    #endregion
    #region 队形计算（无法传出去）
    /// <summary>
    /// 根据进攻紧密度计算队形差
    /// </summary>
    public void CalculateTeamDefendLines()
    {
        // The gap between lines comes from the attack line state read through the type; any other
        // state keeps the last gap.
        switch (SoccerTeamData.attackLineState)
        {
            case AttackLineStates.AttackFrontCompress:
                DefendLineDistance = ParamLoader.DefendForwardBetween;
                break;
            case AttackLineStates.AttackNormal:
                DefendLineDistance = ParamLoader.DefendNormalBetween;
                break;
            case AttackLineStates.AttackBackCompress:
                DefendLineDistance = ParamLoader.DefendBackBetween;
                break;

        }
        switch (m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                for (int i = 1; i <= 5; i++)
                {
                    m_dSoccerTeamData.m_dPlayersLines[i] =
                    m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_dPlayersLines[6 - i] - DefendLineDistance;
                }
                break;
            case team_region.right:
                for (int i = 1; i <= 5; i++)
                {
                    m_dSoccerTeamData.m_dPlayersLines[i] =
                    m_dSoccerTeamData.m_pOpponents.m_dSoccerTeamData.m_dPlayersLines[6 - i] + DefendLineDistance;
                }
                break;
        }

    }
    #endregion

}
