/*
 * A goalkeeper player wired to its own state machine in the same way as the other roles, plus
 * geometric checks used to decide where the keeper goes and what it does. IsThereHasDefendPlayer
 * decides whether an outfield team-mate already covers a given opponent position.
 * IsBallInLongPlace turns the ball's z inside a near-goal band into a 0 to 1 ratio.
 * GetGKClosestPositionToBall predicts where a flying ball passes through a height band, clips that
 * path to the home big exclusion area and picks a point on it for the keeper. GetGKIsLongPass and
 * CanGoalKeeperRunToChaseBall choose a random receiver and decide whether to go for the ball. Many
 * fields are scratch values shared between these methods and overwritten on each call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoalKeeper : MyPlayerBase
{
    //a player's state machine   
    public StateMachine<GoalKeeper> m_pStateMachine;
    /// <summary>
    /// Scratch position for IsThereHasDefendPlayer; GetGKClosestPositionToBall declares a local
    /// with the same name, which hides this field there.
    /// </summary>
    private Vector3 playerPos = Vector3.zero;
    /// <summary>
    /// aSqr is 12 squared and bSqr is 17.5 squared, the x and z semi-axes of the ellipse around the
    /// opponent that IsThereHasDefendPlayer uses to judge cover.
    /// </summary>
    private float aSqr = 144;
    private float bSqr = 306.25f;
    //temp closesedEdgeLeft
    private float closesedEdgeLeft = -35.2753f;
    //temp closeEdgeRight
    private float closesedEdgeRight = 35.2753f;
    /// <summary>
    /// Scratch values for CanGoalKeeperRunToChaseBall, kept as fields instead of locals.
    /// </summary>
    private Vector3 soccerPos;
    private float dist;
    private float temp;
    private float playerRunTime;
    private float OppRunTime;
    private List<MyPlayerBase> tempPlayersList;
    /// <summary>
    /// Set from the team side in IsThereHasDefendPlayer; if the side matches neither case, it keeps
    /// the value from the previous call.
    /// </summary>
    private bool zIsBigger;
    private Vector3 ballPos = Vector3.zero;
    /// <summary>
    /// The keeper is always built on line index 0 and centred on GameRegion.standMiddle, so the
    /// caller passes no line index or base x.
    /// </summary>
    public GoalKeeper(int playerID, SoccerTeam home_team, State<GoalKeeper> start_state, Player player, PlayerRole role, int standIndex, StandLeftOrRight _standLeftOrRight, PlayerCustom playerCustom, PlayerFourPosition playerFourPosition, string CurrentStandPosName)
        : base(playerID, player, home_team, role, standIndex, 0, GameRegion.standMiddle, _standLeftOrRight, playerCustom, playerFourPosition, CurrentStandPosName)
    {
        m_pStateMachine = new StateMachine<GoalKeeper>(this);
        m_pStateMachine.SetCurrentState(start_state);
        m_pStateMachine.SetPreviousState(start_state);
        m_pStateMachine.SetGlobalState(GoalKeeperStates.GlobalPlayerState.GetInstance());
        base.m_dMyPlayerBaseData.m_pPlayer = player;
        base.m_dMyPlayerBaseData.m_PlayerRole = role;

        // Enter runs only after the global state and the base data's player and role are set.
        m_pStateMachine.GetCurrentState().Enter(this);
        // Hides the player's bodyBall object for the keeper as soon as it is created.
        player.bodyBall.SetActive(false);
    }

    public override void Update()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.Update();
            if (Player.isDebugStates)
            {
                // Shows the second '.'-separated part of the state's string, e.g. "Ns.Wait"
                // becomes "GK:Wait"; unlike the other roles, the keeper never shows a sub machine.
                m_dMyPlayerBaseData.m_pPlayer.text3D.text = "GK:" + m_pStateMachine.GetCurrentState().ToString().Split('.')[1];
            }
        }
    }

    public override bool HandleMessage(Telegram msg)
    {
        return m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<GoalKeeper> GetFSM()
    {
        return m_pStateMachine;
    }
    //--------------------------------------------------------
    public bool IsThereHasDefendPlayer(Vector3 oppPlayerPos)
    {
        // Goalkeepers are skipped by role everywhere below, and an empty member list falls through
        // to false.
        tempPlayersList = Team().GetMembers();
        // When the opponent is already inside the big exclusion area, a team-mate counts as cover
        // if it is within 10 units of the opponent (squared distance under 100) or stands inside
        // the area itself.
        if (BallInBigExclusionArea(oppPlayerPos))
        {
            for (int index = 0; index < tempPlayersList.Count; index++)
            {
                MyPlayerBase player = tempPlayersList[index];
                if (player.Role() == PlayerRole.goal_keeper) continue;
                playerPos = player.Pos();
                if ((playerPos - oppPlayerPos).sqrMagnitude < 10.0f * 10.0f)
                {
                    return true;
                }
                if (BallInBigExclusionArea(playerPos))
                {
                    return true;
                }
            }
            return false;
        }
        //　我方队员造成阻止对方队员接球的影响
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                zIsBigger = false;
                break;
            case team_region.right:
                zIsBigger = true;
                break;
        }
        for (int index = 0; index < tempPlayersList.Count; index++)
        {
            MyPlayerBase player = tempPlayersList[index];
            if (player.Role() == PlayerRole.goal_keeper) continue;
            // Any team-mate standing in the big exclusion area is taken as cover at once, before
            // any distance or angle test.
            if (player.BallInBigExclusionArea(player.Pos()))
            {
                return true;
            }
            //player pos distance oppplayerpos 小于10m　
            playerPos = player.Pos();
            if ((playerPos - oppPlayerPos).sqrMagnitude < 10.0f * 10.0f)
            {
                return true;
            }
            //我方球员角度防守状态比对方球员靠前（z比较）忽律
            if (zIsBigger)
            {
                //都靠近右侧，z值大的比较靠前
                if (playerPos.z < (oppPlayerPos.z - 5)) continue;
            }
            else //小的比较靠前
            {
                if (playerPos.z > (oppPlayerPos.z + 5)) continue;
            }
            //防守队员的角度优势
            if ((Mathf.Pow(playerPos.x - oppPlayerPos.x, 2)) / aSqr + (Mathf.Pow(playerPos.z - oppPlayerPos.z, 2)) / bSqr < 1)
            {
                return true;
            }
        }
        return false;
    }
    //--------------------------------------------------------
    //扇形角变幻判断
    public bool IsBallInLongPlace(ref float kadio)
    {
        // The ratio is 0 at the inner edge of the band (region2Left or region3Left) and 1 at the
        // far edge, so a ball halfway across the band gives 0.5. The result is false and kadio is
        // left untouched when the ball is outside the band.
        ballPos = SoccerBall.Pos();//球实时位置？
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                //近处
                if (ballPos.z >= closesedEdgeLeft && ballPos.z <= GameRegion.region2Left)
                {
                    kadio = Mathf.Abs((GameRegion.region2Left - ballPos.z) / (GameRegion.region2Left - closesedEdgeLeft));
                    return true;
                }
                break;
            case team_region.right:
                //近处
                if (ballPos.z <= closesedEdgeRight && ballPos.z >= GameRegion.region3Left)
                {
                    kadio = Mathf.Abs((GameRegion.region3Left - ballPos.z) / (GameRegion.region3Left - closesedEdgeRight));
                    return true;
                }
                break;
        }
        return false;
    }
    public bool GetGKClosestPositionToBall(Vector3 ballCurrentPos, Vector3 ballCurrentVel, float highMin, float highMax, ref Vector3 destination)
    {
        Vector3 ball2FirstLinePos = Vector3.zero;
        Vector3 ball2ElapseSecondPos = Vector3.zero;
        Vector3 ball3FirstLinePos = Vector3.zero;
        Vector3 ball3ElapseSecondPos = Vector3.zero;
        // Every quadratic below uses a = g/2, b = -vy and c = h - y, which solves y + vy·t -
        // g·t²/2 = h for the time the ball reaches height h, with g as the downward acceleration
        // magnitude. The '+' root is the later, falling crossing and the '-' root the earlier,
        // rising one. For example, y 5, vy 0, h 3 and g 10 give t = √40/10 ≈ 0.63 s. Abs keeps the
        // square root defined, so a time is produced even for a height the ball never reaches.
        float parameterNum1 = 0, parameterNum2 = 0, parameterNum3 = 0, parameterNum4 = 0;
        bool isChangeSocceLine = false;

        // Falling or level ball: below highMin it can never enter the band, so the method fails.
        // Above highMax, the path starts where it drops to highMax. Inside the band, the path
        // starts at the current position.
        if (ballCurrentVel.y <= 0)//球下降<0
        {
            isChangeSocceLine = false;
            if (ballCurrentPos.y < highMin)
            {
                return false;
            }
            else if (ballCurrentPos.y > highMax)//3
            {
                parameterNum1 = GlobalDefine.g / 2.0f;
                parameterNum2 = -ballCurrentVel.y;
                parameterNum3 = highMax - ballCurrentPos.y;
                parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                ball2FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                // The path ends where the ball falls to highMin, or at the ball's stop position
                // when the band reaches the ground (highMin at or below 0).
                if (highMin <= 0)
                {
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                }
                else
                {
                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMin - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                }
            }
            else//2
            {
                ball2FirstLinePos = ballCurrentPos;
                if (highMin <= 0)
                {
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                }
                else//1//4
                {
                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMin - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                }
            }
        }
        else//>
        {
            // Rising ball: the apex time is vy/g and the apex height y + vy²/(2g). If even the
            // apex stays below highMin, the ball never enters the band.
            float _highTime = ballCurrentVel.y / GlobalDefine.g;
            float _high = ballCurrentPos.y + GlobalDefine.g * _highTime * _highTime / 2.0f;
            if (_high < highMin) return false;
            else if (ballCurrentPos.y > highMax)//Top3
            {
                isChangeSocceLine = false;
                parameterNum1 = GlobalDefine.g / 2.0f;
                parameterNum2 = -ballCurrentVel.y;
                parameterNum3 = highMax - ballCurrentPos.y;
                parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                ball2FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                if (highMin <= 0)
                {
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                }
                else
                {
                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMin - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                }
            }
            else if (ballCurrentPos.y >= highMin)//current高度大于等于highMin 
            {
                // Starting inside the band with the apex no higher than highMax, the ball stays
                // inside the band from now until it falls below highMin.
                if (_high <= highMax)//不转折
                {
                    isChangeSocceLine = false;
                    ball2FirstLinePos = ballCurrentPos;
                    if (highMin <= 0)
                    {
                        ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                    }
                    else
                    {
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                }
                else//转折
                {
                    // The apex goes above highMax, so the flight inside the band splits into two
                    // pieces. Segment 2 runs from now to the rising crossing of highMax. Segment 3
                    // joins the falling crossing of highMin (or the stop position) with the
                    // falling crossing of highMax.
                    isChangeSocceLine = true;
                    ball2FirstLinePos = ballCurrentPos;

                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMax - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 - Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);

                    if (highMin <= 0)
                    {
                        ball3FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                    }
                    else
                    {
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball3FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMax - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball3ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                }
            }
            else
            {
                if (_high <= highMax)
                {
                    // Starting below the band with the apex inside it: segment 2 runs from the
                    // rising crossing of highMin to the falling one. With highMin at or below 0,
                    // it runs from now to the stop position.
                    if (highMin <= 0)//后移
                    {
                        ball2FirstLinePos = ballCurrentPos;
                        ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                    }
                    else {

                        isChangeSocceLine = false;
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 - Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball2FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                }
                else//转向
                {
                    // Starting below the band with the apex above it, the ball crosses the band
                    // twice. Segment 2 runs from entry (now, if highMin is at or below 0) to the
                    // rising crossing of highMax. Segment 3 covers the fall from highMax down to
                    // highMin or the stop position.
                    isChangeSocceLine = true;
                    if (highMin <= 0)//1转向
                    {
                        ball2FirstLinePos = ballCurrentPos;
                    }
                    else {//2转向
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 - Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball2FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                    {
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMax - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 - Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball2ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                    if (highMin <= 0)
                    {
                        ball3FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallStopPosition();
                    }
                    else
                    {
                        parameterNum1 = GlobalDefine.g / 2.0f;
                        parameterNum2 = -ballCurrentVel.y;
                        parameterNum3 = highMin - ballCurrentPos.y;
                        parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                        ball3FirstLinePos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                    }
                    parameterNum1 = GlobalDefine.g / 2.0f;
                    parameterNum2 = -ballCurrentVel.y;
                    parameterNum3 = highMax - ballCurrentPos.y;
                    parameterNum4 = (-parameterNum2 + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(parameterNum2, 2.0f) - 4.0f * parameterNum1 * parameterNum3))) / (2.0f * parameterNum1);
                    ball3ElapseSecondPos = SoccerPitch.GetInstance().Ball().GetBallFuturePosition(parameterNum4);
                }
            }
        }
        // GetLineInRegion takes the endpoints by ref and returns false when the segment does not
        // meet the home big exclusion area between m_dLeftBottom and m_dRightTop; the endpoints
        // may be rewritten.
        Vector3 playerPos = Pos();
        if (!isChangeSocceLine)
        {
            if (!MathCal.GetLineInRegion(ref ball2FirstLinePos, ref ball2ElapseSecondPos, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dLeftBottom, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dRightTop))
            {
                return false;
            }
            //到达最佳点 Destion
            destination = MathCal.GetPointAndLineSegmentIntersection(ball2FirstLinePos, ball2ElapseSecondPos, playerPos);
        }
        else
        {
            // With two segments, one that fails the area check is dropped. If both pass, the point
            // nearer the keeper wins, and a tie goes to segment 3. If neither passes, the method
            // returns false and destination is left untouched.
            if (!MathCal.GetLineInRegion(ref ball2FirstLinePos, ref ball2ElapseSecondPos, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dLeftBottom, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dRightTop))
            {
                if (!MathCal.GetLineInRegion(ref ball3FirstLinePos, ref ball3ElapseSecondPos, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dLeftBottom, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dRightTop))
                {
                    return false;
                }
                else {
                    destination = MathCal.GetPointAndLineSegmentIntersection(ball3FirstLinePos, ball3ElapseSecondPos, playerPos);
                }
            }
            else {
                if (!MathCal.GetLineInRegion(ref ball3FirstLinePos, ref ball3ElapseSecondPos, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dLeftBottom, Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.m_dRightTop))
                {
                    destination = MathCal.GetPointAndLineSegmentIntersection(ball2FirstLinePos, ball2ElapseSecondPos, playerPos);
                }
                else
                {
                    Vector3 ball2MeetPoint = MathCal.GetPointAndLineSegmentIntersection(ball2FirstLinePos, ball2ElapseSecondPos, playerPos);
                    Vector3 ball3MeetPoint = MathCal.GetPointAndLineSegmentIntersection(ball3FirstLinePos, ball3ElapseSecondPos, playerPos);
                    if ((ball2MeetPoint - playerPos).sqrMagnitude < (ball3MeetPoint - playerPos).sqrMagnitude)
                    {
                        destination = ball2MeetPoint;
                    }
                    else
                    {
                        destination = ball3MeetPoint;
                    }
                }
            }
        }
        // The target is flattened to the ground before the method reports success.
        destination.y = 0;
        return true;
    }
    //--------------------------------------------------------
    public bool GetGKIsLongPass(ref MyPlayerBase receiver)
    {
        //设定接受者
        bool isLongPass = true;
        // playerCount is the last valid member index, not the member count. With 11 members it is
        // 10, the random pick is drawn between 7 and 10, and the clamp to 1..10 keeps index 0 out.
        int playerCount = Team().GetMembers().Count - 1;
        // The seed is the current tick count cast to int, so the pick changes from call to call.
        // The method always returns true.
        int receiverIndexInMembers = Mathf.Clamp(MyRange.GetRandomInt((int)DateTime.Now.Ticks, playerCount - 3, playerCount), 1, playerCount);
        receiver = Team().GetMembers()[receiverIndexInMembers];
        return isLongPass;
    }
    //--------------------------------------------------------
    //是否该扑球
    public bool CanGoalKeeperRunToChaseBall()
    {
        soccerPos = SoccerBall.Pos();
        dist = (Pos() - soccerPos).sqrMagnitude;
        temp = 0;
        // A ball moving faster than 10 units per second (squared speed over 100) is never chased.
        if (SoccerPitch.GetInstance().Ball().GetVelocity().sqrMagnitude > 100) return false;
        tempPlayersList = Team().GetMembers();
        foreach (MyPlayerBase player in tempPlayersList)
        {
            if (player.m_dMyPlayerBaseData.m_PlayerRole == PlayerRole.goal_keeper)
            {
                continue;
            }
            temp = (player.Pos() - soccerPos).sqrMagnitude;
            // Any outfield team-mate strictly nearer the ball than the keeper makes the keeper
            // stay; equal distances do not.
            if (temp < dist) return false;
        }
        Vector3 oppPlayerPos = Vector3.zero;
        // The opponent used is the one controlling the ball, or failing that the opposing team's
        // player closest to the ball.
        if (Team().GetOpponents().GetControllingPlayer() != null)
        {
            oppPlayerPos = Team().GetOpponents().GetControllingPlayer().Pos();
        }
        else {
            oppPlayerPos = Team().GetOpponents().m_dSoccerTeamData.m_pPlayerClosestToBall.Pos();
        }
        // The keeper goes only if it is strictly nearer the ball than that opponent; e.g. keeper 4
        // units away and opponent 6 compare 36 > 16, which returns true.
        return (oppPlayerPos - soccerPos).sqrMagnitude > (Pos() - soccerPos).sqrMagnitude;//表达意思为可以防守，立马扑球
    }
    //--------------------------------------------------------
    public override void SaveCurrentStateAndMachine(ref object StateMachine, ref object CurrentState)
    {
        // Hands out the machine and its current state through ref parameters; with a null machine,
        // CurrentState keeps the caller's value.
        StateMachine = m_pStateMachine;
        if(m_pStateMachine!=null)
            CurrentState = m_pStateMachine.GetCurrentState();
    }
    public override void ReadCurrentStateAndMachine()
    {
        // The casts throw if base data holds another role's machine or state, and the restored
        // state is set without calling its Enter.
        m_pStateMachine = (StateMachine<GoalKeeper>)m_dMyPlayerBaseData.m_pStateMachine;
        if(m_pStateMachine!=null)
            m_pStateMachine.SetCurrentState((State<GoalKeeper>)m_dMyPlayerBaseData.m_dCurrentState);
    }
}
