/*
 * Picks receivers and ball launch velocities for restarts such as side serves, goal serves,
 * corners and goalkeeper throws. It also answers proximity questions used for tackles and steals,
 * and rewrites shot bearings into sectors of the pitch. Most receiver pickers scan
 * m_dSoccerTeamData.m_pPlayers, score each eligible player from angle and distance terms, and keep
 * the best. Velocity methods start from PlayerCapacitySteeringClass.GetPassXZSpeed on the passer's
 * PassPower, then derive the vertical speed. GetPitchClosestPlayer and JudgeInFrontHasPeople keep
 * loop state in class fields, which each call overwrites.
 */
using System;
using UnityEngine;
using LitJson;

public partial class SoccerTeam : MonoBehaviour {

    //边路发球
    public MyPlayerBase GetReceiverWhenEdgeServe(Vector3 heading, MyPlayerBase passer)
    {
        // Scores every teammate except the passer and goalkeepers as angle weight plus distance
        // weight, and returns the highest. Because weighting starts at 0, the result is null when
        // no candidate scores above zero. Example: a player 20 degrees off the heading and 11
        // units away gets 0.2+0.2*20/50=0.28 plus 0.3+0.3*22/33=0.5, a total of 0.78.
        MyPlayerBase receiver = null;
        float weighting = 0;

        float playerWeighting = 0;
        float distanceWeighting;
        float angleWeighting = 0;
        float angle;
        float distance;

        Vector3 passerPos = passer.Pos();//突破队员的位置
        Vector3 playerPos = Vector3.zero;//进攻队员的位置

        //寻找合适的接球队员
        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            if (player != passer && player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)//判断接应队员不为球员本身以及守门员
            {
                playerPos = player.Pos();
                playerWeighting = 0;

                // Vector3.Angle is unsigned, so players to the left and right of the heading score
                // alike, and the height difference is not removed before measuring.
                angle = Vector3.Angle(heading, playerPos - passerPos);
                // Beyond 40 degrees the weight falls from about 0.143 at 40 to 0 at 140, and goes
                // negative past that (about -0.057 at 180).
                if (angle > 40)//人物朝向在 40~180度
                {
                    angleWeighting = 0.2f * (140f - angle) / 140f;
                }
                else      //Angle方法求出的angle 只能为0~180度
                {
                    // Within 40 degrees the weight runs from 0.36 straight ahead down to 0.2 at
                    // 40.
                    angleWeighting = 0.2f + 0.2f * (40 - angle) / 50;
                }

                distance = (playerPos - passerPos).magnitude;//两位置的距离
                // Within 33 units the weight rises linearly from 0.3 at the edge to 0.6 at zero
                // distance; farther players get nothing from distance.
                if (distance > 33)
                {
                    distanceWeighting = 0;
                }
                else {
                    distanceWeighting = 0.3f + 0.3f * (33f - distance) / 33f;
                }
                playerWeighting = angleWeighting + distanceWeighting;
                // The strict comparison keeps the earlier player in list order on ties.
                if (weighting < playerWeighting)
                {
                    weighting = playerWeighting;
                    receiver = player;
                }
            }
        }
        return receiver;
    }

    //边路发球获取球行走的速度
    public Vector3 GetSpeedWhenEdgeServe(MyPlayerBase passer, MyPlayerBase receiver, Vector3 ballPos)
    {

        // Aims straight at the receiver when they lie within 30 degrees of the passer's heading.
        // Otherwise it aims at the point on the passer's heading line nearest the receiver, kept
        // inside the pitch.
        Vector3 ball2ReceiverDir = receiver.Pos() - ballPos;//球与接球队员的向量
        Vector3 passerHeading = passer.Heading();

        // Only the horizontal direction counts for the 30 degree test.
        ball2ReceiverDir.y = 0;
        float angle = Vector3.Angle(passerHeading, ball2ReceiverDir);//传球队员的朝向与接球员的夹角

        Vector3 desPos = Vector3.zero;
        // A receiver inside the cone is targeted directly, including their height; the other
        // branch leaves desPos.y at 0.
        if (angle < 30)
        {
            //传给目标球员
            desPos = receiver.Pos();
        }
        else {
            //传到边线
            //下面分析的原理:传球方向应该对准球场中线或者禁区上下边线，这样接球的可控性大，但不绝对；
            if (Mathf.Abs(passerHeading.x) < 0.1f)//如果x轴的偏移量趋于0，直接取球的x坐标和接球队员的z坐标
            {
                // With a heading almost parallel to z, the slope below would blow up. The line is
                // instead taken as parallel to z, so the projection keeps the ball's x and the
                // receiver's z.
                destPos_Assign(ref desPos, ballPos.x, receiver.Pos().z);
            }
            else {
                // The heading line is z = b*x + m through the ball, and desPos is the foot of the
                // perpendicular from the receiver. Example: ball at (0,0) and heading (1,0,1) give
                // b=1 and m=0; a receiver at (10,4) gives k=14, so desPos is (7,7).
                float b = passerHeading.z / passerHeading.x;//b为线的斜率
                float m = ballPos.z - b * ballPos.x;
                float k = receiver.Pos().x + b * receiver.Pos().z;

                //得出传球点的坐标为（destPos.x,destPos.z）
                desPos.x = (k - b * m) / (b * b + 1);
                desPos.z = b * desPos.x + m;

                //判断传球点是否在场内
                if (!Pitch().m_dSoccerPitchData.m_pPlayingArea.Inside(desPos))
                {
                    //传球点在场外
                    if (passer.Pos().x < GameRegion.pitchLeftBottom.x)
                    {
                        // When the projected point is off the pitch and the passer stands beyond
                        // the left edge, the target slides along the same line to 0.8 units inside
                        // that edge, with z recomputed from the line.
                        desPos.x = GameRegion.pitchLeftBottom.x + 0.8f;
                        desPos.z = b * desPos.x + m;

                    }
                    else if (passer.Pos().x > GameRegion.pitchRightTop.x)
                    {
                        // This is the mirror case for a passer beyond the right edge. A passer
                        // between the edges gets no adjustment here.
                        desPos.x = GameRegion.pitchRightTop.x - 0.8f;
                        desPos.z = b * desPos.x + m;
                    }
                }
            }
            // Whatever the projection produced, this branch ends with the target at least 2 units
            // inside every pitch bound. The direct-pass branch is not clamped.
            desPos.x = Mathf.Clamp(desPos.x, GameRegion.pitchLeftBottom.x + 2f, GameRegion.pitchRightTop.x - 2f);
            desPos.z = Mathf.Clamp(desPos.z, GameRegion.pitchLeftBottom.z + 2f, GameRegion.pitchRightTop.z - 2f);
        }
        return GetSpeedToDesEdgeServe(passer, ballPos, desPos);
    }

    /// <summary>
    /// Writes only x and z through the ref, leaving the caller's y as it was.
    /// </summary>
    static void destPos_Assign(ref Vector3 pos, float x, float z)
    {
        pos.x = x;
        pos.z = z;
    }

    //边路发球根据速度去获得球要去目标的速度
    public Vector3 GetSpeedToDesEdgeServe(MyPlayerBase passer, Vector3 startPos, Vector3 endPos)
    {
        // The horizontal speed comes from the passer's PassPower and the two points.
        // SoccerBall.getBallFlyingToPositionSpeed then turns it into a full flight velocity toward
        // endPos.
        Vector3 ChangeSpeed = Vector3.zero;

        Vector3 ball2DestDir = endPos - startPos;//球和目标点的向量
        ball2DestDir.y = 0;
        float speedXZ = 0;
        //获取球的XZ平面速度

        speedXZ = PlayerCapacitySteeringClass.GetPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower, startPos, endPos);

        ChangeSpeed = SoccerBall.getBallFlyingToPositionSpeed(startPos, endPos, speedXZ);
        // The vertical part is limited to the range from -10 up to SoccerBall.GetHitBallYSpeed for
        // this horizontal speed, bounding how steeply the ball rises or drops.
        ChangeSpeed.y = Mathf.Clamp(ChangeSpeed.y, -10f, SoccerBall.GetHitBallYSpeed(speedXZ));

        return ChangeSpeed;
    }

    //求接球队员
    public MyPlayerBase GetGoalServeReceiver(Vector3 heading, MyPlayerBase passer, int backnum)
    {
        // Considers only list slots 1 through backnum and picks the player whose direction from
        // the passer is closest to heading; slot 0 is never a candidate. If backnum is 0 or less,
        // the loop does not run and slot 0 is returned. backnum must stay below the list length,
        // or indexing goes out of range.
        int index = 0;
        float minAngle = 1000000;
        float temAngle = 0;//暂时偏转角度
        Vector3 opos;
        Vector3 ppos = passer.Pos();
        for (int i = 1; i < 1 + backnum; i++)
        {

            opos = m_dSoccerTeamData.m_pPlayers[i].Pos();
            temAngle = Vector3.Angle(heading, opos - ppos);
            // The strict comparison keeps the lowest index on ties.
            if (temAngle < minAngle)
            {
                minAngle = temAngle;
                index = i;

            }
        }
        return m_dSoccerTeamData.m_pPlayers[index];
    }

    //进球发球后发送消息
    public void GameGoalChangeReceiver(MyPlayerBase before, MyPlayerBase after)
    {
        // Each side is optional: a null player is skipped, so passing only one still notifies that
        // one.
        if (before != null)
        {
            MessageDispatcher.GetInstance().DispatchMsg(0, before.ID(), MessageType.Msg_GameGoalReturnBack);
        }
        if (after != null)
        {
            MessageDispatcher.GetInstance().DispatchMsg(0, after.ID(), MessageType.Msg_GameGoalRunToReceiveBall);
        }
    }

    //角球获取接受球的队员
    public MyPlayerBase GetReceiverWhenCornerServe()
    {
        MyPlayerBase receiver = null;
        // Every score here is at least 0 and the start is -1, so the first eligible player is
        // always taken. Null comes back only when every player is the server or a goalkeeper.
        float weighting = -1;

        float playerWeighting = 0;
        float distanceWeighting;
        float angleWeighting = 0;
        float angle;
        float distance;


        // Candidates are scored relative to the opposing goal center, with the goal's y flattened
        // to 0 but the player's height kept.
        Vector3 gailPos = m_dSoccerTeamData.m_pOpponentsGoal.Center();//对方的大门中心
        gailPos.y = 0.0f;
        Vector3 dHeading = m_dSoccerTeamData.m_pOpponentsGoal.Facing();//对方球门朝向
        Vector3 playerPos = Vector3.zero;

        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            if (!player.GetIsServer() && player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                playerWeighting = 0;

                playerPos = player.Pos();

                // Players up to 90 degrees from the goal's facing get 0.6 down to 0. Example: 30
                // degrees and 11 units give 0.6*60/90=0.4 plus 0.4*22/33≈0.267, about 0.667.
                angle = Vector3.Angle(dHeading, playerPos - gailPos);
                if (angle > 90.0f)
                {
                    angleWeighting = 0;
                }
                else {
                    angleWeighting = 0.6f * (90f - angle) / 90f;
                }

                distance = (playerPos - gailPos).magnitude;//两位置的距离

                // The distance weight is 0.4 at the goal center and falls to 0 at 33 units.
                if (distance > 33)
                {
                    distanceWeighting = 0;
                }
                else {
                    distanceWeighting = 0+0.4f * (33f - distance) / 33f;
                }
                playerWeighting = angleWeighting + distanceWeighting;
                if (weighting < playerWeighting)//如果具有最佳权重的球员
                {
                    weighting = playerWeighting;
                    receiver = player;
                }
            }
        }
        return receiver;
    }
    //角球传球，获取球的速度
    public Vector3 GetSpeedToReceiverWhenCornerServe(Vector3 ballPos, Vector3 destination, MyPlayerBase passer)
    {
        //传球路线向量
        Vector3 ballToDestDir = destination - ballPos;
        ballToDestDir.y = 0;
        // Treats horizontal flight as a constant deceleration of SoccerBall.drags, so distance d =
        // v*t - drags/2*t^2. The a, b and c below are that quadratic in t.
        float ballToDestDis = ballToDestDir.magnitude;//距离
        float speedXZ = 0;
        speedXZ = PlayerCapacitySteeringClass.GetPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower, ballPos, destination);
        Vector3 xzBallVel = ballToDestDir.normalized * speedXZ;//获取球在XZ平面的速度
        float t = 0;

        float a = SoccerBall.drags / 2f;
        float b = -speedXZ;
        float c = ballToDestDis;

        float rac = b * b - 4 * a * c;
        // A negative discriminant means the ball would stop before covering the distance, so the
        // vertical speed falls back to SoccerBall.GetHitBallYSpeed.
        if (rac < 0)
        {
            xzBallVel.y = SoccerBall.GetHitBallYSpeed(speedXZ);
        }
        else
        {
            // The smaller root is the first arrival time, and the vertical speed satisfies vy*t -
            // g*t^2/2 = height change. Example: v=20, drags=4 and d=30 give a=2, rac=400-240=160
            // and t=(20-12.65)/4≈1.84. With no height change and g of 9.8, vy≈9.0. This result is
            // not clamped.
            t = (-b - Mathf.Sqrt(rac)) / (2 * a);
            xzBallVel.y = (GlobalDefine.g * t * t / 2 + (destination.y - ballPos.y)) / t;
        }
        return xzBallVel;
    }
    //角球后抢下来的传球
    public MyPlayerBase GetReceiverWhenControlledCornerServe(MyPlayerBase passer, Vector3 heading)
    {
        // Scores each eligible teammate on two terms, each scaled from 1 at 0 degrees to 0 at 180.
        // The larger term, weighted 0.7, measures how closely the player lies along heading from
        // the passer. The other, weighted 0.3, compares the player-to-opposing-goal vector with
        // the home goal's facing.
        Vector3 pos = passer.Pos();

        Vector3 gailFace = HomeGoal().Facing();   //我方大门方向
        Vector3 gailPosition = OpponentsGoal().m_vCenter;//对方大门中心
        gailPosition.y = 0;
        float weiber = 0.7f;
        float beamWeiber = 0.3f;

        float wTemp = 0;
        // Any eligible player beats negative infinity, so null means nobody was eligible. Example:
        // a player dead ahead whose goal vector is 90 degrees off the facing scores 0.7+0.15=0.85.
        float maxW = float.NegativeInfinity;
        MyPlayerBase receiver = null;
        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            // Excludes the team's current controlling player, rather than the passer argument, and
            // goalkeepers.
            if (player != m_dSoccerTeamData.m_pControllingPlayer && player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                wTemp = 0;
                wTemp += beamWeiber * (1 - Vector3.Angle(gailFace, gailPosition - player.Pos()) / 180);
                wTemp += weiber * (1 - Vector3.Angle(heading, player.Pos() - pos) / 180);
                if (wTemp > maxW)
                {
                    maxW = wTemp;
                    receiver = player;
                }
            }
        }
        return receiver;
    }
    //守门员抛球后传球，求接受对象
    public MyPlayerBase GetReceiverWhenGKThrowBallServe(MyPlayerBase goalKeeper)
    {
        // Only players within 40 degrees of the keeper's heading, inclusive, are eligible; among
        // them the nearest wins.
        float angleToFindReceiver = 40.0f;//在此范围之内找寻最近的球员

        MyPlayerBase receiver = null;

        Vector3 heading = goalKeeper.Heading();
        Vector3 position = goalKeeper.Pos();



        Vector3 targetPos = Vector3.zero;
        float length = 0;
        // This is compared against squared distances, so only players within 100 units qualify.
        // Null results when nobody is in both the cone and the range.
        float minlength = 10000f;
        //搜素最近的队员
        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            if (player != goalKeeper)
            {
                targetPos = player.Pos();
                //计算两者方向的夹角
                if (Vector3.Angle(heading, targetPos - position) <= angleToFindReceiver)
                {
                    //判断距离 
                    length = (targetPos - position).sqrMagnitude;
                    if (length < minlength)//距离更近的情况下
                    {
                        receiver = player;
                        minlength = length;
                    }
                }
            }

        }
        return receiver;
    }
    //抛球后传球，求速度
    public Vector3 GetThrowSpeedWhenThrowBallServe(MyPlayerBase receiver, MyPlayerBase passer, Vector3 ballPosition)
    {
        // With no receiver, the ball leaves at speed 10 along the passer's heading.
        if (receiver == null)//说明没有找到接球队员，则默认朝传球队员所指向的方向传出
        {
            return 10.0f * passer.Heading().normalized;


        }
        //接球队员位置
        Vector3 targetPos = receiver.Pos();

        //球到接球队员的向量
        Vector3 ball2DestDir = targetPos - ballPosition;
        ball2DestDir.y = 0;
        float ballToDestDis = ball2DestDir.magnitude;//距离
        float speedXZ = 0;
        //获取球的XZ平面速度
        speedXZ = PlayerCapacitySteeringClass.GetPassXZSpeed(passer.m_dMyPlayerBaseData.m_pPlayerCapacity.PassPower, passer.Pos(), receiver.Pos());
        // The speed is based on the passer's and receiver's positions rather than the ball's, and
        // is raised by 30 percent; the direction still runs from the ball.
        speedXZ *= 1.3f;  //提高速度

        Vector3 xzBallVel = ball2DestDir.normalized * speedXZ;//获取球在XZ平面的速度
        float t = 0;//时间


        float a = SoccerBall.drags / 2;
        float b = -speedXZ;
        float c = ballToDestDis;

        // This is the same drag quadratic as the corner pass, but here the vertical speed is also
        // clamped between -10 and the hit-ball limit.
        float rac = b * b - 4 * a * c;
        if (rac < 0)
        {
            xzBallVel.y = SoccerBall.GetHitBallYSpeed(speedXZ);
        }
        else
        {
            t = (-b - Mathf.Sqrt(rac)) / (2 * a);
            float changeSpeed = (GlobalDefine.g * t * t / 2 + (targetPos.y - ballPosition.y)) / t;
            //随时间变化的y轴上速度
            changeSpeed = Mathf.Clamp(changeSpeed, -10f, SoccerBall.GetHitBallYSpeed(speedXZ));
            xzBallVel.y = changeSpeed;
        }
        return xzBallVel;
    }

    //获取离队员最近的队友
    public MyPlayerBase GetMyTeamClosestPlayer(MyPlayerBase player)
    {
        // Finds the nearest non-goalkeeper teammate by squared distance. The 1000000 start equals
        // 1000 units squared, so farther players are ignored, and null results when none
        // qualifies.
        float minLength = 1000000f;//定义足够远
        float length = 0;
        MyPlayerBase closestp = null;//离该队员最近的队友

        foreach (MyPlayerBase teamp in m_dSoccerTeamData.m_pPlayers)
        {
            if (teamp != player && teamp.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                length = (teamp.Pos() - player.Pos()).sqrMagnitude;
                if (length < minLength)
                {
                    closestp = teamp;
                    minLength = length;
                }
            }
        }

        return closestp;
    }

    //是否对方某球员到指定位置的距离小于指定的长度
    public bool IfOppsCloestToPlayerIsLess(Vector3 position, float dis)
    {
        // dis is compared with the squared distance, so a radius of 3 needs dis 9. The method
        // returns at the first opponent found inside.
        Vector3 t;
        foreach (MyPlayerBase player in GetOpponents().GetMembers())
        {
            t = player.Pos() - position;
            if (t.sqrMagnitude < dis)
            { 
                return true;
            }
        }

        return false;
    }
    //获取场中离指定球员最近的球员
    public MyPlayerBase GetPitchClosestPlayer(MyPlayerBase player)
    {
        // Skips own-team players that share the given player's role, which also excludes the
        // player itself if listed; every opponent is considered. It returns the nearest player
        // from both groups, or null if both lists are empty.
        MinLength = float.PositiveInfinity;
        teampLength = float.PositiveInfinity;

        playerPos = player.Pos();
        closestPlayer = null;

        tempPlayersList = GetMembers();
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            tempPlayer = tempPlayersList[i];
            if (player.m_dMyPlayerBaseData.m_PlayerRole != tempPlayer.m_dMyPlayerBaseData.m_PlayerRole)
            {
                teampLength = (playerPos - tempPlayer.Pos()).sqrMagnitude;
                if (MinLength > teampLength)
                {
                    MinLength = teampLength;
                    closestPlayer = tempPlayer;
                }
            }
        }

        tempPlayersList = GetOpponents().GetMembers();
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            tempPlayer = tempPlayersList[i];
            teampLength = (playerPos - tempPlayer.Pos()).sqrMagnitude;
            if (MinLength > teampLength)
            {
                MinLength = teampLength;
                closestPlayer = tempPlayer;
            }
        }

        return closestPlayer;
    }
    //判断还有没有铲球的必要性
    public bool HasNecessaryToSliddingBall(MyPlayerBase stealPlayer, MyPlayerBase beStealedPlayer)
    {
        // There are three gates, in order.
        // PlayerCapacitySteeringClass.GetPlayerWantToSlidingBallProbability must agree, and the
        // ball must be no higher than slidingBallMaxHigh. Finally, the squared tackler-to-ball
        // distance, height included, must lie between slidingBallMinSqr and slidingBallMaxSqr
        // inclusive.
        Vector3 ballPos = SoccerBall.Pos();
        if (!PlayerCapacitySteeringClass.GetPlayerWantToSlidingBallProbability(stealPlayer, ballPos))
        {
            return false;
        }
        if (ballPos.y > ParamLoader.slidingBallMaxHigh)
        {
            return false;
        }
        if ((ballPos - stealPlayer.Pos()).sqrMagnitude < ParamLoader.slidingBallMinSqr || (ballPos - stealPlayer.Pos()).sqrMagnitude > ParamLoader.slidingBallMaxSqr)
        {
            return false;
        }
        return true;
    }


    //队员前方是否有人
    public MyPlayerBase JudgeInFrontHasPeople(MyPlayerBase player, float length, float angle)
    {
        // Returns the first player within length and strictly under angle degrees of the heading,
        // checking teammates first and then opponents. The match follows list order, not nearness,
        // and null means nobody.
        float squareLenght = length * length;
        Vector3 forwardVector = player.Heading();
        Vector3 playerPos = player.Pos();
        Vector3 playerVector = Vector3.zero;

        // Reuses the shared tempPlayersList field.
        tempPlayersList = m_dSoccerTeamData.m_pPlayers;
        MyPlayerBase tempPlayer;
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            tempPlayer = tempPlayersList[i];
            if (tempPlayer != player)
            {
                playerVector = tempPlayer.Pos() - playerPos;
                if (playerVector.sqrMagnitude > squareLenght)
                {
                    continue;
                }
                if (Vector3.Angle(playerVector, forwardVector) < angle)
                {
                    return tempPlayer;
                }
            }
        }

        tempPlayersList = m_dSoccerTeamData.m_pOpponents.GetMembers();
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            tempPlayer = tempPlayersList[i];
            if (tempPlayer != player)
            {
                playerVector = tempPlayer.Pos() - playerPos;
                if (playerVector.sqrMagnitude > squareLenght)
                {
                    continue;
                }
                if (Vector3.Angle(playerVector, forwardVector) < angle)
                {
                    return tempPlayer;
                }
            }
        }

        return null;
    }


    //判断该队员是否能够断球成功
    public bool CanStealBallSuccess(MyPlayerBase stealPlayer, MyPlayerBase controlPlayer)
    {
        // An inactive ball cannot be stolen.
        if (!SoccerPitch.GetInstance().Ball().gameObject.active)
        {
            return false;
        }
        Vector3 ballPos = SoccerBall.Pos();

        // A ball above stealBallHigh blocks the steal only while its squared speed exceeds 0.1; a
        // high but almost still ball goes on to the other checks.
        if (ballPos.y > ParamLoader.stealBallHigh)
        {
            if (SoccerPitch.GetInstance().Ball().GetVelocity().sqrMagnitude > 0.1f)
            {
                return false;
            }
        }
        // Flattened so the distance tests ignore the ball's height.
        ballPos.y = 0.0f;

        if ((stealPlayer.Pos() - ballPos).sqrMagnitude > ParamLoader.canStealBallSqr)
        {
            //如果球的位置与球员的位置超出一定的范围，则不允许
            return false;
        }

        // If the controller is more than 2 units from the ball (squared 4) or moving slower than
        // 1, the steal succeeds without the skill comparison.
        if ((controlPlayer.Pos() - ballPos).sqrMagnitude > 4 || controlPlayer.m_dMyPlayerBaseData.m_pPlayer.GetCurrentSpeed() < 1)
        {
            return true;// no judgement for other player
        }

        // Otherwise the outcome rests on PlayerCapacitySteeringClass.CanStealBallSuccess, called
        // with the flattened ball position.
        if (!PlayerCapacitySteeringClass.CanStealBallSuccess(stealPlayer, controlPlayer, ballPos))//是否可以抢断球成功
        {
            return false;
        }

        return true;
    }
    //评价球场每个队员在传球过来是能否拿到球
    public MyPlayerBase GetReceiverWhenWithoutReceiver(MyPlayerBase passPlayer)
    {
        // Each eligible teammate gets up to 0.5 for lying along the ball's horizontal velocity.
        // They get up to 0.5 more for being within 20 units of a point three quarters of the way
        // to the predicted stop position.
        Vector3 ballPos = SoccerBall.Pos();
        Vector3 ballStopPos = Pitch().Ball().GetBallStopPosition();

        // Example: a ball at 0 that stops 40 units ahead gives a desPos 30 units ahead.
        Vector3 desPos = ballPos + (ballStopPos - ballPos) * 3f / 4f;
        desPos.y = 0;
        Vector3 ballVelocity = SoccerPitch.GetInstance().Ball().rigidbody.velocity;
        ballVelocity.y = 0;

        MyPlayerBase reciever = null;

        float value = 0f;
        float angulnessValue = 0f;
        float distanceValue = 0f;

        Vector3 pPos = Vector3.zero;
        foreach (MyPlayerBase player in m_dSoccerTeamData.m_pPlayers)
        {
            if (player != passPlayer && player.m_dMyPlayerBaseData.m_PlayerRole != PlayerRole.goal_keeper)
            {
                pPos = player.Pos();
                // This term is 0.5 straight ahead of the ball's motion and 0 directly behind it.
                angulnessValue = 0.5f * (180 - Vector3.Angle(ballVelocity, pPos - ballPos)) / 180;
                distanceValue = (pPos - desPos).magnitude;
                // Example: a player on the ball's path 5 units short of desPos scores
                // 0.5+0.5*15/20=0.875.
                if (distanceValue <= 20)
                {
                    angulnessValue += 0.5f * (20 - distanceValue) / 20;
                }
                // value starts at 0, so a player scoring exactly 0 is never chosen and null is
                // possible.
                if (value < angulnessValue)
                {
                    value = angulnessValue;
                    reciever = player;
                }
            }
        }
        return reciever;

    }


    public void GetLeftRegionBackcourtAngle(Vector3 ShootPosition, ref float destAngle)
    {

        // This default applies only if none of the sector tests below matches.
        ShootDir shootDir = SoccerTeam.ShootDir.CPI;


        // Takes bearings from the shot position to seven points. These are the right edge at z 0
        // and the top-right pitch corner, then both ends and the x 0 point of the
        // rightBigExclusionArea top z. The last two are the top-left pitch corner and the left
        // edge at z 0.
        float Angle1 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, 0) - ShootPosition);
        float Angle2 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, GameRegion.pitchRightTop.z) - ShootPosition);

        float Angle3 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.rightBigExclusionAreaRightTop.x, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);
        float Angle4 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(0, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);
        float Angle5 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.rightBigExclusionAreaLeftBottom.x, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);

        float Angle6 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchLeftBottom.x, 0, GameRegion.pitchRightTop.z) - ShootPosition);
        float Angle7 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchLeftBottom.x, 0, 0) - ShootPosition);

        // Each signed result a becomes -a when negative and 360-a otherwise. All bearings then
        // share one 0 to 360 scale, in the opposite rotational sense to the raw sign.
        Angle1 = Angle1 < 0 ? -Angle1 : 360 - Angle1;
        Angle2 = Angle2 < 0 ? -Angle2 : 360 - Angle2;
        Angle3 = Angle3 < 0 ? -Angle3 : 360 - Angle3;
        Angle4 = Angle4 < 0 ? -Angle4 : 360 - Angle4;
        Angle5 = Angle5 < 0 ? -Angle5 : 360 - Angle5;
        Angle6 = Angle6 < 0 ? -Angle6 : 360 - Angle6;
        Angle7 = Angle7 < 0 ? -Angle7 : 360 - Angle7;

        // Angle8 splits the sector from Angle7 to Angle1 at the plain average of the two bearings.
        float Angle8 = (Angle1 + Angle7) / 2;


        // Sectors are tested in order with inclusive bounds, so a bearing on a shared edge goes to
        // the earlier sector. If none contains destAngle, the fallback takes the first sector
        // whose end is numerically below its start, which is the one that wraps through 0.
        if (destAngle >= Angle1 && destAngle <= Angle2)
            shootDir = SoccerTeam.ShootDir.APC;
        else if (destAngle >= Angle2 && destAngle <= Angle4)
            shootDir = SoccerTeam.ShootDir.CPI;
        else if (destAngle >= Angle4 && destAngle <= Angle6)
            shootDir = SoccerTeam.ShootDir.DPI;
        else if (destAngle >= Angle6 && destAngle <= Angle7)
            shootDir = SoccerTeam.ShootDir.BPD;
        else if (destAngle >= Angle7 && destAngle <= Angle8)
            shootDir = SoccerTeam.ShootDir.OPB;
        else if (destAngle >= Angle8 && destAngle <= Angle1)
            shootDir = SoccerTeam.ShootDir.OPA;
        else if (Angle2 < Angle1)
            shootDir = SoccerTeam.ShootDir.APC;
        else if (Angle4 < Angle2)
            shootDir = SoccerTeam.ShootDir.CPI;
        else if (Angle6 < Angle4)
            shootDir = SoccerTeam.ShootDir.DPI;
        else if (Angle7 < Angle6)
            shootDir = SoccerTeam.ShootDir.BPD;
        else if (Angle8 < Angle7)
            shootDir = SoccerTeam.ShootDir.OPB;
        else if (Angle1 < Angle8)
            shootDir = SoccerTeam.ShootDir.OPA;

        float left = 0.0f;
        float right = 0.0f;

        // The sampling ranges overlap neighbouring sectors. For example, CPI is classified between
        // Angle2 and Angle4 but draws from Angle2 to Angle5.
        switch (shootDir)
        {
            case SoccerTeam.ShootDir.CPI:
                left = Angle2;
                right = Angle5;
                break;
            case SoccerTeam.ShootDir.DPI:
                left = Angle3;
                right = Angle6;
                break;
            case SoccerTeam.ShootDir.APC:
                left = Angle1;
                right = Angle4;
                break;
            case SoccerTeam.ShootDir.BPD:
                left = Angle4;
                right = Angle7;
                break;
            case SoccerTeam.ShootDir.OPA:
                left = Angle1;
                right = Angle3;
                break;
            case SoccerTeam.ShootDir.OPB:
                left = Angle5;
                right = Angle7;
                break;
        }

        // When left is above right the range crosses 360. The piece from left to 360 is then
        // picked with probability equal to its share of the total length, otherwise 0 to right.
        // Example: left 350 and right 20 pick the upper piece with probability 10/30. Each draw
        // seeds MyRange.GetRandomFloat with the current tick count cast to int.
        if (left <= right)
            destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
        else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
            destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
        else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);

    }

    public void GetLeftRegionFrontcourtAngle(Vector3 ShootPosition, ref float destAngle)
    {


        // Takes bearings to five points. These are the top-right corner mirrored to negative x,
        // then the rightBigExclusionArea top z at -goalXEdge, 0 and goalXEdge, and finally the
        // top-right corner.
        float Angle1 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(-GameRegion.pitchRightTop.x, 0, GameRegion.pitchRightTop.z) - ShootPosition);

        float Angle2 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(-GameRegion.goalXEdge, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);
        float Angle3 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(0, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);
        float Angle4 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.goalXEdge, 0, GameRegion.rightBigExclusionAreaRightTop.z) - ShootPosition);

        float Angle5 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, GameRegion.pitchRightTop.z) - ShootPosition);

        // Here negatives have 360 added, keeping the raw rotational sense, unlike the backcourt
        // methods.
        Angle1 = Angle1 < 0 ? 360 + Angle1 : Angle1;
        Angle2 = Angle2 < 0 ? 360 + Angle2 : Angle2;
        Angle3 = Angle3 < 0 ? 360 + Angle3 : Angle3;
        Angle4 = Angle4 < 0 ? 360 + Angle4 : Angle4;
        Angle5 = Angle5 < 0 ? 360 + Angle5 : Angle5;

        float Angle6 = (Angle1 + Angle5) / 2;

        // T1 is first the wrapped span from Angle2 to Angle3, and T2 lies three such spans before
        // Angle3. T1 is then reused for the Angle3-to-Angle4 span, and T3 lies three spans after
        // Angle3. Example: Angle2 80, Angle3 90 and Angle4 100 give T2 60 and T3 120.
        float T1 = (360 + Angle3 - Angle2) % 360;
        float T2 = (360 + Angle3 - 3 * T1) % 360;
        T1 = (360 + Angle4 - Angle3) % 360;
        float T3 = (360 + Angle3 + 3 * T1) % 360;

        // A bearing already between Angle2 and Angle4 is left unchanged.
        if (isBetweenAngle(destAngle, Angle2, Angle4))
            return;
        else
        {
            float left = 0.0f;
            float right = 0.0f;

            // A near miss on the Angle2 side, such as 70 in the example, is redrawn between Angle2
            // and Angle3; the mirror case below redraws between Angle3 and Angle4.
            if (isBetweenAngle(destAngle, T2, Angle2))
            {
                left = Angle2;
                right = Angle3;

                // Uses the same wrap-aware proportional draw as the backcourt methods.
                if (left <= right)
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
                else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
                else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);
            }
            else if (isBetweenAngle(destAngle, Angle4, T3))
            {
                left = Angle3;
                right = Angle4;

                if (left <= right)
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
                else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
                else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);
            }
            else if (isBetweenAngle(destAngle, Angle6, Angle2))
            {
                // Wider misses between Angle6 and Angle2 are redrawn from Angle1 to Angle2;
                // anything else is redrawn from Angle4 to Angle5.
                left = Angle1;
                right = Angle2;

                if (left <= right)
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
                else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
                else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);
            }
            else
            {
                left = Angle4;
                right = Angle5;

                if (left <= right)
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
                else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
                    destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
                else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);
            }
        }
    }

    public void GetRightRegionBackcourtAngle(Vector3 ShootPosition, ref float destAngle)
    {
        ShootDir shootDir = SoccerTeam.ShootDir.CPI;


        // Mirrors the left backcourt method using points along pitchLeftBottom.z. These are the
        // left edge at z 0 and the bottom-left corner, then the leftBigExclusionArea x bounds and
        // x 0. The last two are the bottom-right corner and the right edge at z 0.
        float Angle1 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchLeftBottom.x, 0, 0) - ShootPosition);
        float Angle2 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchLeftBottom.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);

        float Angle3 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.leftBigExclusionAreaLeftBottom.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float Angle4 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(0, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float Angle5 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.leftBigExclusionAreaRightTop.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);

        float Angle6 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, GameRegion.pitchLeftBottom.z) - ShootPosition);
        float Angle7 = VectorCal.GetAngleBetweenVec3(new Vector3(0, 0, 1), new Vector3(GameRegion.pitchRightTop.x, 0, 0) - ShootPosition);

        Angle1 = Angle1 < 0 ? -Angle1 : 360 - Angle1;
        Angle2 = Angle2 < 0 ? -Angle2 : 360 - Angle2;
        Angle3 = Angle3 < 0 ? -Angle3 : 360 - Angle3;
        Angle4 = Angle4 < 0 ? -Angle4 : 360 - Angle4;
        Angle5 = Angle5 < 0 ? -Angle5 : 360 - Angle5;
        Angle6 = Angle6 < 0 ? -Angle6 : 360 - Angle6;
        Angle7 = Angle7 < 0 ? -Angle7 : 360 - Angle7;

        // This midpoint is wrap-aware, adding half the forward span from Angle7 to Angle1.
        // Example: Angle7 350 and Angle1 10 give a span of 20, so Angle8 is 0 rather than 180.
        float Angle8 = (Angle7 + (360 - Angle7 + Angle1) % 360 / 2) % 360;

        // Uses the same ordered inclusive sector tests and wrap fallback as the left backcourt
        // method.
        if (destAngle >= Angle1 && destAngle <= Angle2)
            shootDir = SoccerTeam.ShootDir.APC;
        else if (destAngle >= Angle2 && destAngle <= Angle4)
            shootDir = SoccerTeam.ShootDir.CPI;
        else if (destAngle >= Angle4 && destAngle <= Angle6)
            shootDir = SoccerTeam.ShootDir.DPI;
        else if (destAngle >= Angle6 && destAngle <= Angle7)
            shootDir = SoccerTeam.ShootDir.BPD;
        else if (destAngle >= Angle7 && destAngle <= Angle8)
            shootDir = SoccerTeam.ShootDir.OPB;
        else if (destAngle >= Angle8 && destAngle <= Angle1)
            shootDir = SoccerTeam.ShootDir.OPA;
        else if (Angle2 < Angle1)
            shootDir = SoccerTeam.ShootDir.APC;
        else if (Angle4 < Angle2)
            shootDir = SoccerTeam.ShootDir.CPI;
        else if (Angle6 < Angle4)
            shootDir = SoccerTeam.ShootDir.DPI;
        else if (Angle7 < Angle6)
            shootDir = SoccerTeam.ShootDir.BPD;
        else if (Angle8 < Angle7)
            shootDir = SoccerTeam.ShootDir.OPB;
        else if (Angle1 < Angle8)
            shootDir = SoccerTeam.ShootDir.OPA;

        float left = 0.0f;
        float right = 0.0f;

        switch (shootDir)
        {
            case SoccerTeam.ShootDir.CPI:
                left = Angle2;
                right = Angle5;
                break;
            case SoccerTeam.ShootDir.DPI:
                left = Angle3;
                right = Angle6;
                break;
            case SoccerTeam.ShootDir.APC:
                left = Angle1;
                right = Angle4;
                break;
            case SoccerTeam.ShootDir.BPD:
                left = Angle4;
                right = Angle7;
                break;
            case SoccerTeam.ShootDir.OPA:
                left = Angle1;
                right = Angle3;
                break;
            case SoccerTeam.ShootDir.OPB:
                left = Angle5;
                right = Angle7;
                break;
        }

        // Uses the same proportional draw across 360 when left exceeds right.
        if (left <= right)
            destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, right);
        else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, 1.0f) < (360.0f - left) / (360.0f - left + right))
            destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, left, 360.0f);
        else destAngle = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.0f, right);
    }




}
