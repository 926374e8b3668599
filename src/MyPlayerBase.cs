/*
 * Holds one footballer's match data and the rule queries built on it. The constructor looks up
 * base attributes, adds mode-dependent bonuses trimmed so no attribute sum exceeds 100, and fills
 * the ability, statistics and timer objects inside m_dMyPlayerBaseData. Position and heading come
 * from the wrapped player object, while side, opponents and pitch regions come from the owning
 * team, so most queries rely on the constructor having set both. GetPlayerDribbleState sorts the
 * live ball into a z band, picks distance and probability settings by difficulty, and hands off to
 * one per-band routine; that routine returns a DribbleStates value and usually stores a pass
 * target in m_dPlayerDribblePara.Receiver. Other methods compute set-piece and defensive stand
 * positions clamped to the pitch, and judge steals, ball reception and sliding-tackle outcomes.
 * Several private fields are scratch storage written by more than one method, so their values are
 * only meaningful inside the call that last set them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Base game entity for one player; all per-player state lives in m_dMyPlayerBaseData, and the
/// methods below only read the team, the pitch singleton and that data object, apart from the
/// scratch fields and the Receiver and stand values they write back.
/// </summary>
public class MyPlayerBase : MyBaseGameEntity
{
    /////////////////////////Value///////////////////////////
    public MyPlayerBaseData m_dMyPlayerBaseData;
    /////////////////////////Value///////////////////////////

    /////////////////////////Temp//////////////////////////
    private Vector3 ToSubject = Vector3.zero;
    /// <summary>
    /// Scratch vectors and lists shared between methods: CanStealBall, isThreatened,
    /// CanReceiverStopBall, GetReceiveBallPosition, ShouldChaseBall and the defend-position methods
    /// overwrite them, so no value here survives from one call to the next in any dependable way.
    /// </summary>
    private Vector3 toPlayer = Vector3.zero;
    private Vector3 oppToBall;
    private float oppToBallSqr;
    private Vector3 toBall;
    private float toBallSqr;
    private List<MyPlayerBase> tempPlayersList;
    private MyPlayerBase player;
    private Vector3 ballPos = Vector3.zero;
    private Vector3 ballVel = Vector3.zero;
    private Vector3 triplePoint = Vector3.zero;
    private Vector3 destination = Vector3.zero;
    private float distance;
    /// <summary>
    /// Width and height of the rectangle that GetCurrentSlidingBallStates builds around the
    /// player's position along its heading, which serves as the sliding body for contact tests.
    /// </summary>
    private float width = 0.7f;
    private float height = 0.27f;
    /// <summary>
    /// Both values are squared radii, because VectorCal.LineInterCircle is handed them in place of
    /// a radius: 0.22 for the dribbler circle and 0.2 for the ball circle.
    /// </summary>
    private float DirbbleRadiusSqr = 0.22f * 0.22f;
    private float BallRadiusSqr = 0.2f * 0.2f;
    /// <summary>
    /// Angle limits in degrees between the slider's heading and the dribbler-to-ball direction:
    /// below 7.5 gives a red card, from 7.5 up to but not including 37.5 a yellow card, and 37.5 or
    /// more no card.
    /// </summary>
    private float RedCardDegree = 7.5f;
    private float YellowCardDegree = 37.5f;
    /////////////////////////Temp//////////////////////////
    public MyPlayerBase(int _playerID,
                         Player player,
                         SoccerTeam home_team,
                         PlayerRole role,
                         int _standIndex,
                         int _whichZLineIndex,
                         float _xBaseStandPos,
                         StandLeftOrRight _standLeftOrRight,
                         PlayerCustom _playerCusom,
                         PlayerFourPosition _PlayerFourPosition,
                         string CurrentStandPosName)
    {

        // The data object must exist before any other assignment below, because every later line
        // writes into one of its members.
        m_dMyPlayerBaseData = new MyPlayerBaseData();
        //初始化程序中几个参数
        m_dMyPlayerBaseData.m_pStandPositionParameter.standIndex = _standIndex;
        // zSrcLineIndex is the index the serve, penalty, goal-kick and indirect stand-position
        // methods read, and ZLineIndex starts at the same value.
        m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex = _whichZLineIndex;
        m_dMyPlayerBaseData.m_pStandPositionParameter.ZLineIndex = _whichZLineIndex;
        m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos = _xBaseStandPos;
        m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition = _PlayerFourPosition;
        m_dMyPlayerBaseData.m_pStandPositionParameter.m_StandLeftRight = _standLeftOrRight;
        m_dMyPlayerBaseData.m_pTeam = home_team;

        m_dMyPlayerBaseData.m_PlayerRole = role;
        m_dMyPlayerBaseData.m_pPlayer = player;
        m_dMyPlayerBaseData.m_pPlayerCustom = _playerCusom;

        ////找玩家的初始属性
        PlayerProperties playerInitialProperties = ReadTeamAndPlayerData.GetPlayerInitialData(_playerID);
        //读取玩家的附加属性，如果玩家的初始属性和附加属性之和大于100，那么就减去对应的值，使玩家的属性之和小于等于100
        PlayerAddProperties playerAddProperties = null;
        // Bonus level for red-team players. It stays 0 unless a club or world-cup rule raises it,
        // and it is clamped to 0..30 before use.
        int calulateevarage = 0;
        // Blue-team players take a per-player bonus looked up by ID for club or world-cup mode, or
        // a freshly constructed bonus object in quick play. Red-team players get a single bonus
        // level turned into the same offset for every field.
        switch (home_team.Color())
        {
            case team_color.blue:
                switch (GameData.ReadCurrentSelectWhichGameMode())
                {
                    case GameMode.GM_Club:
                        playerAddProperties = ReadTeamAndPlayerData.GetClubPlayerAddData(_playerID);
                        break;
                    case GameMode.GM_Country:
                        playerAddProperties = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(_playerID);
                        break;
                    case GameMode.GM_QuickPlay:
                        // Quick play uses whatever values a new PlayerAddProperties holds by
                        // default, so blue-team attributes equal the initial data plus those
                        // defaults.
                        playerAddProperties = new PlayerAddProperties();
                        break;
                }
                break;
            case team_color.red:
                calulateevarage = 0;
                // A fresh bonus object is made here, so the red branch never uses any per-player
                // stored bonus; its fields are overwritten after the mode switch.
                playerAddProperties = new PlayerAddProperties();
                switch (GameData.ReadCurrentSelectWhichGameMode())
                {
                    case GameMode.GM_Club:
                        int calculateaddproperties = GameData.ReadClubModeCalculateAIAddPropertiesScores();
                        // Integer division rounds toward zero, so for non-negative scores (score +
                        // 3) / 4 is the score divided by four, rounded up. For example, a score of
                        // 50 gives 53 / 4 = 13 and a score of 4 gives 1. The result is then held
                        // inside 0..30.
                        calulateevarage = (calculateaddproperties + 3) / 4;
                        if (calulateevarage < 0)
                        {
                            calulateevarage = 0;
                        }
                        else if (calulateevarage > 30)
                        {
                            calulateevarage = 30;
                        }
                        break;
                    case GameMode.GM_Country:
                        // World-cup red players start from the stored capacity value and gain 2,
                        // 4, 6 or 8 more as the tournament stage advances; any other stage adds
                        // nothing.
                        calulateevarage = GameData.ReadWorldCupAddCapacity();
                        switch (GameData.ReadWorldCupCountryCurrentProgress())
                        {
                            case WorldCupProgress.Progress_16:
                                calulateevarage += 2;
                                break;
                            case WorldCupProgress.Progress_8:
                                calulateevarage += 4;
                                break;
                            case WorldCupProgress.Progress_4:
                                calulateevarage += 6;
                                break;
                            case WorldCupProgress.Progress_2:
                                calulateevarage += 8;
                                break;
                            default:
                                break;
                        }
                        break;
                    case GameMode.GM_QuickPlay:
                        calulateevarage = 0;
                        break;
                }
                // After clamping, each outfield attribute gets the level minus 5, so the offsets
                // range from -5 to +25. For example, a level of 13 adds 8 to speed, shoot, defend,
                // pass and power.
                calulateevarage = Mathf.Clamp(calulateevarage, 0, 30);
                playerAddProperties.speed = calulateevarage - 5;
                playerAddProperties.shoot = calulateevarage - 5;
                playerAddProperties.defend = calulateevarage - 5;
                playerAddProperties.pass = calulateevarage - 5;
                playerAddProperties.power = calulateevarage - 5;
                // Goalkeeping scales at one third, using integer division: level 13 gives 13 / 3 -
                // 5 = -1, and the top level of 30 gives 5.
                playerAddProperties.GK = calulateevarage / 3 - 5;
                break;

        }

        // Each of these checks caps one attribute sum at exactly 100 by shrinking the bonus. For
        // example, initial speed 90 with bonus 25 would be 115, so the bonus becomes 10 and the
        // total is 100. Sums of 100 or less are left alone.
        if (playerInitialProperties.speed + playerAddProperties.speed > 100)
        {
            playerAddProperties.speed = 100 - playerInitialProperties.speed;
        }
        if (playerInitialProperties.shoot + playerAddProperties.shoot > 100)
        {
            playerAddProperties.shoot = 100 - playerInitialProperties.shoot;
        }
        if (playerInitialProperties.defend + playerAddProperties.defend > 100)
        {
            playerAddProperties.defend = 100 - playerInitialProperties.defend;
        }
        if (playerInitialProperties.pass + playerAddProperties.pass > 100)
        {
            playerAddProperties.pass = 100 - playerInitialProperties.pass;
        }
        if (playerInitialProperties.power + playerAddProperties.power > 100)
        {
            playerAddProperties.power = 100 - playerInitialProperties.power;
        }
        if (playerInitialProperties.GK + playerAddProperties.GK > 100)
        {
            playerAddProperties.GK = 100 - playerInitialProperties.GK;
        }

        //计算玩家的总属性
        m_dMyPlayerBaseData.m_pPlayerProperty = new PlayerProperty(playerInitialProperties.ID,
                                          playerInitialProperties.speed + playerAddProperties.speed,
                                          playerInitialProperties.shoot + playerAddProperties.shoot,
                                          playerInitialProperties.defend + playerAddProperties.defend,
                                          playerInitialProperties.pass + playerAddProperties.pass,
                                          playerInitialProperties.power + playerAddProperties.power,
                                          playerInitialProperties.GK + playerAddProperties.GK,
                                          playerInitialProperties.grade);
        //玩家显示出来的信息
        m_dMyPlayerBaseData.m_PlayerInfo = new PlayerInfo();
        m_dMyPlayerBaseData.m_PlayerInfo.playerID = _playerID;
        m_dMyPlayerBaseData.m_PlayerInfo.playerName = playerInitialProperties.name;
        m_dMyPlayerBaseData.m_PlayerInfo.playerStand = CurrentStandPosName;
        m_dMyPlayerBaseData.m_PlayerInfo.playerNumber = playerInitialProperties.number;
        // The ball is cached from the pitch singleton at construction time, so the pitch and its
        // ball must already exist before any player is built. GetIndirectStandPosition later reads
        // this cached reference.
        m_dMyPlayerBaseData.ball = SoccerPitch.GetInstance().Ball();

        //玩家的能力参数
        m_dMyPlayerBaseData.m_pPlayerCapacity = new PlayerCapacity(m_dMyPlayerBaseData.m_pPlayerProperty);

        //玩家的得分、犯规统计
        m_dMyPlayerBaseData.m_dPlayerDataStatistics = new PlayerDataStatistics(0, 0);

        m_dMyPlayerBaseData.m_dPlayerDefendPara = new PlayerDefendPara();

        m_dMyPlayerBaseData.m_dPlayerDribblePara = new PlayerDribblePara();

        // Each timer controller gets its own instance, so no two timers share state; they are only
        // created here, and no other code in this class uses them.
        m_dMyPlayerBaseData.timeRegulatorCommonStates = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationSumTimeReg = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationReachKickTimeReg = new FlexibleTimeController();//触球动作结束时间
        m_dMyPlayerBaseData.animationMoveBeginTimeReg = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationMoveEndTimeReg = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationTurnBeginTimeReg = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationTurnEndTimeReg = new FlexibleTimeController();
        m_dMyPlayerBaseData.animationFinshTimeRed = new FlexibleTimeController();
        m_dMyPlayerBaseData.updateTimeCommonState = new FlexibleTimeController();
    }
    /////////////////////////////////////////////////////Member Function/////////////////////////////////////////////////
    public virtual void Update()
    {

    }
    //第i个球员是否处于ball前面，这对于判断抢断球是否犯规
    public bool PositionInFrontOfPlayer(Vector3 position)
    {
        // Projects the offset onto the ground plane before the test, so only horizontal direction
        // counts. A positive dot product with the heading means the position lies within 90
        // degrees either side of where the player faces; a position exactly abeam returns false.
        ToSubject = position - m_dMyPlayerBaseData.m_pPlayer.Pos();
        ToSubject.y = 0.0f;

        if (Vector3.Dot(ToSubject, m_dMyPlayerBaseData.m_pPlayer.Heading()) > 0)
        {
            return true;
        }

        return false;
    }
    //第i个球员对抗抢断球，这里可能没有抢到断，但不犯规
    public bool CanStealBall(Vector3 position)
    {
        // A hidden ball can never be stolen, so this check comes before any distance or angle
        // work.
        if (!SoccerPitch.GetInstance().Ball().gameObject.active)
        {
            return false;
        }

        // When this player's own team has the ball, the call only reports whether the ball is
        // within 1 unit of this player horizontally, since the squared distance is compared with
        // 1. The direction and opponent checks below are skipped.
        if (Team().InControl())
        {
            oppToBall = SoccerBall.Pos() - Pos();
            oppToBall.y = 0.0f;
            if (oppToBall.y > 1.0f)
            {
                return false;
            }
            if (oppToBall.sqrMagnitude < 1.0f)
            {
                return true;
            }
            return false;
        }
        // The remaining checks run in order and the first failing one ends the call: the position
        // must be in front, the wrapped player must allow stealing, and the ball speed must be low
        // enough.
        if (!PositionInFrontOfPlayer(position))
            return false;

        if (!m_dMyPlayerBaseData.m_pPlayer.CanStealball())
        {
            return false;
        }

        // 225 is 15 squared, so a ball moving faster than 15 units per second cannot be stolen
        // whatever the distances.
        if ((SoccerPitch.GetInstance().Ball().GetVelocity().sqrMagnitude > 225))
        {
            return false;
        }

        // Measures how far the opponents' controlling player is from the ball. If that player has
        // the ball closer than canNotStealBallDisSqr allows, the ball is too tightly held to
        // steal.
        oppToBall = SoccerBall.Pos() - Team().GetOpponents().m_dSoccerTeamData.m_pControllingPlayer.Pos();
        oppToBall.y = 0;
        oppToBallSqr = oppToBall.sqrMagnitude;
        if (oppToBallSqr < ParamLoader.canNotStealBallDisSqr)
        {
            return false;
        }

        // If no opponent is close enough to control the ball, the steal succeeds outright, without
        // the angle or probability tests below.
        if (Team().GetOpponents().ClosestDistToBallSq() > ParamLoader.canControlBallSqr)
        {
            return true;
        }

        toBall = position - Pos();
        toBall.y = 0;

        toBallSqr = toBall.sqrMagnitude;

        // This player wins without a roll when it is nearer the given position than the
        // controlling opponent is to the ball, and the angle between the direction to that
        // opponent and the direction to the position exceeds stealAngle; both comparisons use
        // squared distances.
        if (oppToBallSqr > toBallSqr)
        {
            if (Vector3.Angle((Team().GetOpponents().m_dSoccerTeamData.m_pControllingPlayer.Pos() - Pos()), toBall) > ParamLoader.stealAngle)
            {
                return true;
            }
        }
        //如果距离我们也非常近
        if (toBallSqr < 0.3f * 0.3f)
        {
            // Only inside 0.3 units of the position does the outcome fall to the capacity-based
            // probability that compares this player with the controlling opponent. Beyond that
            // distance the method returns false.
            return PlayerCapacitySteeringClass.GetStealBallProbility(this, Team().GetOpponents().m_dSoccerTeamData.m_pControllingPlayer);
        }
        return false;
    }
    //判断我们玩家是否被包围
    public bool isThreatened()
    {
        // Scans the opponents in list order and stops at the first one that is both in front, by
        // the heading test, and within the squared threat distance. With an empty opponent list it
        // returns false.
        tempPlayersList = m_dMyPlayerBaseData.m_pTeam.GetOpponents().GetMembers();
        //for each opp within range
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            player = tempPlayersList[i];
            //check to see if it is candidate and if it is within range
            if (PositionInFrontOfPlayer(player.Pos()))
            {
                if ((player.Pos() - m_dMyPlayerBaseData.m_pPlayer.Pos()).sqrMagnitude < ParamLoader.threatenDistanceSqr)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public bool isThreatened(ref Vector3 threatenPos)
    {
        // Same test as the parameterless overload, but it also writes the first matching
        // opponent's position into threatenPos. When nothing matches, threatenPos keeps the value
        // the caller passed in.
        tempPlayersList = m_dMyPlayerBaseData.m_pTeam.GetOpponents().GetMembers();
        //for each opp within range
        for (int i = 0; i < tempPlayersList.Count; i++)
        {
            player = tempPlayersList[i];
            //check to see if it is candidate and if it is within range
            if (PositionInFrontOfPlayer(player.m_dMyPlayerBaseData.m_pPlayer.Pos()))
            {
                if ((player.Pos() - m_dMyPlayerBaseData.m_pPlayer.Pos()).sqrMagnitude < ParamLoader.threatenDistanceSqr)
                {
                    threatenPos = player.Pos();
                    return true;
                }
            }
        }
        return false;
    }

    //判断我们的球是否处于危险地区，这主要是为了双方协商好的守住自己的区域，不要让自己区域的球门被打进。比如那种长传到球门附近的球，就需要我们防守了。
    public bool BallInDangerousRegion()
    {
        // Compares SoccerBallData.ballRegion with the one value paired with this team's side (1
        // for left, 3 for right). Any other region value, or a side that is neither left nor
        // right, gives false.
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (SoccerBallData.ballRegion == 1)
                {
                    return true;
                }
                break;
            case team_region.right:
                if (SoccerBallData.ballRegion == 3)
                {
                    return true;
                }
                break;
        }
        return false;
    }

    //球是否在扩大禁区以内(直接使用)
    public bool BallInBigExclusionArea()
    {
        // Both overloads test against the team's own home big area. The parameterless one reads
        // the shared ball data position, while the other accepts any point, which
        // GetDefendedPlayerStandArea uses for stand positions.
        return Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.Inside(SoccerBallData.m_vPosition);
    }
    //球是否在扩大禁区以内
    public bool BallInBigExclusionArea(Vector3 postion)
    {
        return Team().m_dSoccerTeamData.m_pHomeBigExclusionArea.Inside(postion);
    }
    //球是否在小禁区以内(直接使用)
    public bool BallInSmallExclusionArea()
    {
        return Team().m_dSoccerTeamData.m_pHomeSmallExclusionArea.Inside(SoccerBallData.m_vPosition);
    }
    //球是否在小禁区以内
    public bool BallInSmallExclusionArea(Vector3 position)
    {
        return Team().m_dSoccerTeamData.m_pHomeSmallExclusionArea.Inside(position);
    }
    //寻找离自己最近的队员
    public MyPlayerBase GetClosestPlayer()
    {
        // Finds the nearest team member whose role differs from this player's role; members with
        // the same role, including this player, are skipped. On equal distances the earlier member
        // is kept, and null is returned when every member shares the role.
        float minDisSqr = float.PositiveInfinity;
        MyPlayerBase minDisPlayer = null;
        foreach (MyPlayerBase player in Team().GetMembers())
        {
            if (player.Role() != Role())
            {
                if ((player.Pos() - Pos()).sqrMagnitude < minDisSqr)
                {
                    minDisSqr = (player.Pos() - Pos()).sqrMagnitude;
                    minDisPlayer = player;
                }
            }
        }
        return minDisPlayer;
    }
    public bool InHotRegion()
    {
        // Hot means within a quarter of the playing-area length of the opponents' goal along z
        // only, ignoring x. For example, with a length of 100 a player up to 25 units from that
        // goal line in z qualifies.
        return Mathf.Abs(Pos().z - Team().OpponentsGoal().Center().z) < Pitch().PlayingArea().Length() / 4;
    }
    public bool InBigExclusionEdgeArea()
    {
        // True when the player is deeper than the near edge of the opponents' big area in z but
        // outside its x span, that is, alongside the box rather than in it. The left team checks
        // the right-hand box and the right team the left-hand box.
        Vector3 position = Pos();
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (position.z > GameRegion.rightBigExclusionAreaLeftBottom.z)
                {
                    if ((position.x < GameRegion.rightBigExclusionAreaLeftBottom.x) || (position.x > GameRegion.rightBigExclusionAreaRightTop.x))
                    {
                        return true;
                    }
                }
                return false;
            case team_region.right:
                if (position.z < GameRegion.leftBigExclusionAreaRightTop.z)
                {
                    if ((position.x < GameRegion.leftBigExclusionAreaLeftBottom.x) || (position.x > GameRegion.leftBigExclusionAreaRightTop.x))
                    {
                        return true;
                    }
                }
                return false;
            default:
                return false;
        }
    }
    public bool InShootPosition()
    {
        // Uses fixed pitch coordinates. For the left team, z strictly between 40 and 50 needs |x|
        // < 12.5, while z of 50 or more needs |x| < 3.5. The right team mirrors this on negative
        // z. Any z of 40 or less on the left side, or -40 or more on the right, gives false.
        Vector3 position = Pos();
        bool flag = false;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (position.z < 50.0f)
                {
                    if (position.z > 40.0f)
                    {
                        if (Mathf.Abs(position.x) < 12.5f)
                        {
                            flag = true;
                        }
                    }
                }
                else
                {
                    if (Mathf.Abs(position.x) < 3.5f)
                    {
                        flag = true;
                    }
                }
                break;
            case team_region.right:
                if (position.z > -50.0f)
                {
                    if (position.z < -40.0f)
                    {
                        if (Mathf.Abs(position.x) < 12.5f)
                        {
                            flag = true;
                        }
                    }
                }
                else
                {
                    if (Mathf.Abs(position.x) < 3.5f)
                    {
                        flag = true;
                    }
                }
                break;
        }
        return flag;
    }
    //传球是否传在对手半场
    public bool InOppRegion()
    {
        // The product is positive only when the player's z and the opponents' goal z have the same
        // sign, that is, the same half. A player exactly on z = 0 is counted as not in the
        // opponent half.
        if (Pos().z * Team().OpponentsGoal().Center().z > 0)
        {
            return true;
        }
        return false;
    }
    //是否处于主攻手之前
    public bool isAheadOfAttacker()
    {
        // Compares only z distances to the opponents' goal. It is false when the team has no
        // controlling player, and false for the controller itself since the distances are equal.
        float oppGoalZ = Team().OpponentsGoal().Center().z;
        if (Team().GetControllingPlayer() != null)
        {
            return Mathf.Abs(Pos().z - oppGoalZ) < Mathf.Abs(Team().GetControllingPlayer().Pos().z - oppGoalZ);
        }
        return false;
    }

    /// <summary>
    /// Pitch goes through Team, and Pos and Heading go through the wrapped player object, so these
    /// accessors need both references set by the constructor.
    /// </summary>
    public SoccerPitch Pitch()
    {
        return Team().Pitch();
    }
    public PlayerRole Role()
    {
        return m_dMyPlayerBaseData.m_PlayerRole;
    }
    public Vector3 Pos()
    {
        return m_dMyPlayerBaseData.m_pPlayer.Pos();
    }
    public Vector3 Heading()
    {
        return m_dMyPlayerBaseData.m_pPlayer.Heading();
    }
    public SoccerTeam Team()
    {
        return m_dMyPlayerBaseData.m_pTeam;
    }
    /// <summary>
    /// The server and serve-receiver flags are plain stored booleans. GetEdgeServeStandPosition and
    /// GetIndirectStandPosition read the receiver flag to decide whether to adjust a stand
    /// position.
    /// </summary>
    public void SetIsServer(bool _isServer)
    {
        m_dMyPlayerBaseData.isServer = _isServer;
    }
    public bool GetIsServer()
    {
        return m_dMyPlayerBaseData.isServer;
    }
    public void SetIsServeReceiver(bool _isReceiver)
    {
        m_dMyPlayerBaseData.isServeReceiver = _isReceiver;
    }
    public bool GetIsServeReceiver()
    {
        return m_dMyPlayerBaseData.isServeReceiver;
    }

    /// <summary>
    /// The entity's parent is its team, returned as object.
    /// </summary>
    public override object GetParent()
    {
        return Team();
    }
    //角球接应者是否可以阻挡住球
    public bool CanReceiverStopBall(MyPlayerBase player, SoccerBall tempBall)
    {
        // Ball height gates the test. Above PlayerStopBallHighHighest, the pitch ball must be
        // nearly still (squared speed of 0.1 or less). Above PlayerStopBallLowHighest, the ball
        // passed in must not be moving away from the player. Then the flattened ball must lie
        // within the squared reach on the ground plane.
        ballPos = SoccerBallData.m_vPosition;
        if (ballPos.y > ParamLoader.PlayerStopBallHighHighest)
        {
            if (SoccerPitch.GetInstance().Ball().GetVelocity().sqrMagnitude > 0.1f)
            {
                return false;
            }
        }
        // A negative dot product means the ball's velocity points away from the player
        // horizontally, so a moderately high ball travelling away cannot be stopped.
        if (ballPos.y > ParamLoader.PlayerStopBallLowHighest)
        {
            toPlayer = player.Pos() - ballPos;
            toPlayer.y = 0;
            if (Vector3.Dot(tempBall.GetVelocity(), toPlayer) < 0)
            {
                return false;
            }
        }
        // Zeroing y measures the final reach purely along the ground, so a ball that passed the
        // height gates is judged by horizontal distance alone.
        ballPos.y = 0;
        if ((ballPos - player.Pos()).sqrMagnitude > ParamLoader.PlayerStopBallXZsqr)
        {
            return false;
        }
        return true;
    }

    public void GetReceiveBallPosition(SoccerBall tempBall, Vector3 playerPos, ref Vector3 runToDestination, ref float time)
    {
        // Chooses where and when the player should receive the ball. A slow ball is met where it
        // is now. A ball moving away is met at its stop point. Otherwise the receive point comes
        // from the ball's path, with an extra time step for a ball still too high to take at chest
        // height. The ball position and velocity are copied into scratch fields first.
        ballPos = tempBall.GetPosition();
        ballVel = tempBall.GetVelocity();
        // Below the chase speed the ball's current position is the target and the time argument is
        // left unchanged.
        if (ballVel.sqrMagnitude < ParamLoader.chaseBallSpeedSqr)
        {
            runToDestination = ballPos;
            return;
        }

        toPlayer = playerPos - ballPos;
        toPlayer.y = 0.0f;
        // A velocity pointing away from the player means the player cannot meet the ball on its
        // path, so the target becomes the ball's stop position, pulled onto the pitch by
        // GetLineInPitch.
        if (Vector3.Dot(toPlayer, ballVel) < 0)
        {
            runToDestination = tempBall.GetBallStopPosition();
            MathCal.GetLineInPitch(ref ballPos, ref runToDestination);
            return;
        }
        // receivePos is what GetPointAndLineIntersection returns for the line through the ball
        // along its velocity and the player's position. Only its z is used to ask the ball for its
        // state there.
        Vector3 receivePos = MathCal.GetPointAndLineIntersection(ballPos, ballPos + ballVel, playerPos);
        Vector3 velocity = Vector3.zero;
        Vector3 outVec = Vector3.zero;
        // If the ball reaches that z, the call fills velocity, outVec and time. The y of velocity
        // is compared as a height with PlayerStopBallChestHighest, and outVec.y is used as the
        // vertical rate in the equation below.
        if (tempBall.GetPositionAndVelocityAppointZPos(receivePos.z, ref velocity, ref outVec, ref time))
        {
            //停球的高度小于限定值，那么不需要采取额外补偿，这意味着玩家移动到这里就可以控制球，但是必须速度也近似足够小
            if (velocity.y <= ParamLoader.PlayerStopBallChestHighest)
            {
                runToDestination = receivePos;
                return;
            }
            // Both branches solve a·x² + b·x + c = 0 with a = g/2, b = -outVec.y and c = offset.y
            // - height, keeping the larger root. This is the extra time for that height to reach
            // the chest offset. For example, with g = 10, outVec.y = -2, height 2 and offset 1.2,
            // x = (-2 + √20) / 10 ≈ 0.247. The absolute value keeps the square root defined for a
            // negative discriminant.
            if (outVec.y < 0)
            {
                float a = (GlobalDefine.g / 2.0f);
                float b = -outVec.y;
                float c = AnimationPara.StopBallChestBallOffset.y - velocity.y;
                float x = (-b + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(b, 2) - 4 * a * c))) / (2 * a);
                runToDestination = tempBall.GetBallFutureXZPosition(time + x);
                time = time + x;
            }
            else
            {
                float a = (GlobalDefine.g / 2.0f);
                float b = -outVec.y;
                float c = AnimationPara.StopBallChestBallOffset.y - velocity.y;
                float x = (-b + Mathf.Sqrt(Mathf.Abs(Mathf.Pow(b, 2) - 4 * a * c))) / (2 * a);
                runToDestination = tempBall.GetBallFutureXZPosition(time + x);
                time = time + x;
            }
            //如果解算出来的位置不在球场之内，那么有待外部位置修正输出，否则不执行任何操作
            if (!SoccerPitch.GetInstance().PlayingArea().Inside(runToDestination))
            {
                // A computed target outside the playing area is replaced by the player's own
                // position with zero time, and the caller is expected to correct it.
                runToDestination = playerPos;
                time = 0.0f;
            }
            return;
        }

        //如果不存在高度小于停球鞋接触球特定高度的点，那么就直接跑到速度停止位置
        runToDestination = tempBall.GetBallStopPosition();
        // When the ball never reaches the receive z, the stop position clipped onto the pitch is
        // the target, and time keeps whatever value it had.
        MathCal.GetLineInPitch(ref ballPos, ref runToDestination);
    }
    public bool ShouldChaseBall(SoccerBall tempBall, Vector3 playerPos)
    {
        // Chasing is worth it only when the ball is not moving away horizontally, is below 0.5 in
        // height, and is slower than the chase speed. A still ball gives a zero dot product and so
        // counts as not moving away.
        ballPos = tempBall.GetPosition();
        ballVel = tempBall.GetVelocity();
        toPlayer = playerPos - ballPos;
        toPlayer.y = 0.0f;
        if (Vector3.Dot(ballVel, toPlayer) < 0)
        {
            return false;
        }

        // A fast ball or one at 0.5 or higher returns false even when it is coming toward the
        // player.
        if (ballPos.y < 0.5f && ballVel.sqrMagnitude < ParamLoader.chaseBallSpeedSqr)
        {
            return true;
        }
        return false;
    }
    public Vector3 GetMiddleServeStandPosition()
    {
        // Builds the kick-off stand point from the middle-serve line table, mirrored in z for the
        // left team, plus the stored source x. The point is then kept outside the centre circle
        // and one unit inside the pitch edges.
        Vector3 destination = Vector3.zero;
        switch (m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                // The left team gets the negated table value, placing it on negative z, which the
                // ball-area methods treat as the left team's own end.
                destination.z = -GameRegion.MiddleServeStandLinePosition[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
                break;
            case team_region.right:
                destination.z = GameRegion.MiddleServeStandLinePosition[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
                break;
        }
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        // A point too near the centre is pushed out radially to kickOffMinDis + 1. For example, if
        // kickOffMinDis were 9, the point (3, 0, -4) at distance 5 would become 10 × (0.6, 0,
        // -0.8) = (6, 0, -8). A point exactly at the origin has a zero normalized direction and
        // stays at the origin.
        if (destination.sqrMagnitude < ParamLoader.kickOffMinDisSqr + 1.0f)
        {
            destination = (ParamLoader.kickOffMinDis + 1.0f) * destination.normalized;
        }
        // Each axis is clamped to keep a one-unit margin inside the pitch rectangle; this clamp
        // runs after the centre push, so an edge point may sit closer to the centre than the push
        // left it.
        if (destination.x < GameRegion.pitchLeftBottom.x + 1.0f)
        {
            destination.x = GameRegion.pitchLeftBottom.x + 1.0f;
        }
        if (destination.x > GameRegion.pitchRightTop.x - 1.0f)
        {
            destination.x = GameRegion.pitchRightTop.x - 1.0f;
        }
        if (destination.z < GameRegion.pitchLeftBottom.z + 1.0f)
        {
            destination.z = GameRegion.pitchLeftBottom.z + 1.0f;
        }
        if (destination.z > GameRegion.pitchRightTop.z - 1.0f)
        {
            destination.z = GameRegion.pitchRightTop.z - 1.0f;
        }
        return destination;
    }
    public Vector3 GetGamePenaltiesStandPosition()
    {
        // Penalty stand point: the team's line z for this player's line index and the stored
        // source x, adjusted by side and by which team takes the kick so players stay 5 units
        // beyond the relevant big area and at least kickOffMinDis from the penalty spot.
        Vector3 destination = Vector3.zero;
        destination.z = m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        // The serving team keeps beyond its own-end box on its side (left: at least the left box
        // top + 5; right: at most the right box bottom - 5). The other team keeps on the far side,
        // and every branch measures spot distance from the same left-pitch penalty position.
        if (Team().GetIsServeTeam())
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    //由于需要扩大禁区+5以外，puch机器失效，因此手动修正
                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 5.0f)
                    {
                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 5.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
                case team_region.right:
                    //由于需要扩大禁区+5以外，puch机器失效，因此手动修正
                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f)
                    {
                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    //由于需要扩大禁区+5以外，puch机器失效，因此手动修正
                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f)
                    {
                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
                case team_region.right:
                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 5.0f)
                    {
                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 5.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
            }
        }

        //由于需要扩大禁区+5以外，puch机器失效，因此手动修正
        if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 5.0f)
        {
            destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 5.0f;
        }
        // These final clamps apply to every team and side and keep z between the left big area's
        // top + 5 and the right big area's bottom - 5. For example, if those edges were -34 and
        // 34, any result ends with z in -29..29.
        if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f)
        {
            destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f;
        }
        return destination;
    }
    public Vector3 GetGamePenaltiesShoutOutStandPosition()
    {
        // Same layout as the penalty stand point, except the side-specific margin beyond the big
        // area is 15 units instead of 5. The closing clamps still use 5, so they only matter when
        // the earlier steps left z outside that wider band.
        Vector3 destination = Vector3.zero;
        destination.z = m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        if (Team().GetIsServeTeam())
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    // Serving-team left players are pushed to at least 15 past the left big area's
                    // top, then kept kickOffMinDis from the penalty spot along the flattened
                    // direction away from it.
                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 15.0f)
                    {
                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 15.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
                case team_region.right:
                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 15.0f)
                    {
                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 15.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
            }
        }
        else
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 15.0f)
                    {
                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 15.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
                case team_region.right:
                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 15.0f)
                    {
                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 15.0f;
                    }
                    if ((destination - GameRegion.penaltiesBallLeftPitchPostion).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                    {
                        Vector3 tempVec = destination - GameRegion.penaltiesBallLeftPitchPostion;
                        tempVec.y = 0;
                        destination = GameRegion.penaltiesBallLeftPitchPostion + tempVec.normalized * ParamLoader.kickOffMinDis;
                    }
                    break;
            }
        }

        //由于需要扩大禁区+5以外，puch机器失效，因此手动修正
        if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z + 5.0f)
        {
            destination.z = GameRegion.leftBigExclusionAreaRightTop.z + 5.0f;
        }
        if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f)
        {
            destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z - 5.0f;
        }
        return destination;
    }
    public Vector3 GetEdgeServeStandPosition()
    {
        Vector3 destination = Vector3.zero;
        // Throw-in or corner stand point starting from the team's line z and source x. Only the
        // designated serve receiver is moved, toward the ball's out position and away from
        // teammates; everyone else just gets the pitch clamp.
        destination.z = m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;

        // The receiver is pulled to within 15 units of the flattened out position. For example, a
        // base point 20 units away ends exactly 15 units from it along the same direction.
        if (GetIsServeReceiver())
        {
            Vector3 kickPosition = new Vector3(SoccerBallData.m_vOutPos.x, 0.0f, SoccerBallData.m_vOutPos.z);
            if ((destination - kickPosition).sqrMagnitude > 15.0f * 15.0f)
            {
                destination = kickPosition + 15.0f * (destination - kickPosition).normalized;
            }
            //将球员之间避开
            foreach (MyPlayerBase player in Team().m_dSoccerTeamData.m_pPlayers)
            {
                // Any teammate with a different role within 5 units pushes the point out to 7
                // units from that teammate. Pushes apply one after another in list order, so a
                // later push can bring the point back near an earlier teammate.
                if (player.m_dMyPlayerBaseData.m_PlayerRole != m_dMyPlayerBaseData.m_PlayerRole)
                {
                    if ((player.Pos() - destination).sqrMagnitude < 5.0f * 5.0f)
                    {
                        destination = player.Pos() + (destination - player.Pos()).normalized * (5.0f + 2.0f);
                    }
                }

            }
        }

        // The pitch clamp runs last for receivers and non-receivers alike, so the 15-unit pull and
        // teammate pushes can be partly undone at the edges.
        if (destination.x < GameRegion.pitchLeftBottom.x + 1.0f)
        {
            destination.x = GameRegion.pitchLeftBottom.x + 1.0f;
        }
        if (destination.x > GameRegion.pitchRightTop.x - 1.0f)
        {
            destination.x = GameRegion.pitchRightTop.x - 1.0f;
        }
        if (destination.z < GameRegion.pitchLeftBottom.z + 1.0f)
        {
            destination.z = GameRegion.pitchLeftBottom.z + 1.0f;
        }
        if (destination.z > GameRegion.pitchRightTop.z - 1.0f)
        {
            destination.z = GameRegion.pitchRightTop.z - 1.0f;
        }
        return destination;
    }
    public Vector3 GetGoalServeStandPosition()
    {
        // Goal-kick stand point is simply the team line z and source x, clamped one unit inside
        // the pitch with no ball or opponent spacing.
        Vector3 destination = Vector3.zero;
        destination.z = m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        if (destination.x < GameRegion.pitchLeftBottom.x + 1.0f)
        {
            destination.x = GameRegion.pitchLeftBottom.x + 1.0f;
        }
        if (destination.x > GameRegion.pitchRightTop.x - 1.0f)
        {
            destination.x = GameRegion.pitchRightTop.x - 1.0f;
        }
        if (destination.z < GameRegion.pitchLeftBottom.z + 1.0f)
        {
            destination.z = GameRegion.pitchLeftBottom.z + 1.0f;
        }
        if (destination.z > GameRegion.pitchRightTop.z - 1.0f)
        {
            destination.z = GameRegion.pitchRightTop.z - 1.0f;
        }
        return destination;
    }
    public Vector3 GetIndirectStandPosition()
    {
        Vector3 destination = Vector3.zero;
        // Goalkeepers use the middle-serve line table (negated for the left team) and return
        // immediately, so the pitch clamp and ball spacing below do not apply to them.
        if (Role() == PlayerRole.goal_keeper)
        {
            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
            {
                case team_region.left:
                    destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
                    destination.z = -GameRegion.MiddleServeStandLinePosition[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
                    break;
                case team_region.right:
                    destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
                    destination.z = GameRegion.MiddleServeStandLinePosition[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
                    break;
            }
            return destination;
        }
        // Outfield players start from the team line z and source x. The serve receiver keeps that
        // point and goes straight to the pitch clamp, while others are adjusted by team colour and
        // the foul's kick area.
        destination.z = m_dMyPlayerBaseData.m_pTeam.m_dSoccerTeamData.m_dPlayersLines[m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex];
        destination.x = m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos;
        if (GetIsServeReceiver())
        {

        }
        else
        {
            // Each colour treats the other colour's two box areas specially: z is limited to the
            // near edge of the big area at the end this team's side attacks, and then the point is
            // kept kickOffMinDis from the cached ball. All other kick areas only get the ball
            // spacing.
            switch (Team().m_dSoccerTeamData.m_Color)
            {
                case team_color.red:
                    switch (SoccerPitch.GetInstance().m_dSoccerPitchData.m_dFoulParameter.kickArea)
                    {
                        // For the red team with the kick in a blue-team area, a left-side player
                        // may not go past the right big area's near edge (z capped at it) and a
                        // right-side player may not go below the left big area's top edge.
                        case DirectAndIndirectPosition.BlueTeamSmallArea:
                        case DirectAndIndirectPosition.BlueTeamExclusionArea:
                            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
                            {
                                case team_region.left:
                                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z)
                                    {
                                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z;
                                    }
                                    if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                    {
                                        Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                        tempVec.y = 0;
                                        destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;
                                    }
                                    break;
                                case team_region.right:
                                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z)
                                    {
                                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z;
                                    }
                                    if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                    {
                                        Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                        tempVec.y = 0;
                                        destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;
                                    }
                                    break;
                            }
                            break;
                        case DirectAndIndirectPosition.RedTeamSmallArea:
                        case DirectAndIndirectPosition.RedTeamExclusionArea:
                        case DirectAndIndirectPosition.OtherArea:
                            {
                                // The push from the ball is along the flattened direction from the
                                // ball, so a point closer than kickOffMinDis ends exactly that far
                                // away on the ground plane.
                                if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                {
                                    Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                    tempVec.y = 0;
                                    destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;
                                }
                            }
                            break;
                    }
                    break;
                case team_color.blue:
                    // Blue team mirrors the red logic: its own-colour areas and OtherArea only
                    // need ball spacing, and the red-team areas get the z limit plus spacing.
                    switch (SoccerPitch.GetInstance().m_dSoccerPitchData.m_dFoulParameter.kickArea)
                    {
                        case DirectAndIndirectPosition.BlueTeamSmallArea:
                        case DirectAndIndirectPosition.BlueTeamExclusionArea:
                        case DirectAndIndirectPosition.OtherArea:
                            {
                                if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                {
                                    Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                    tempVec.y = 0;
                                    destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;
                                }
                            }
                            break;
                        case DirectAndIndirectPosition.RedTeamSmallArea:
                        case DirectAndIndirectPosition.RedTeamExclusionArea:
                            switch (Team().m_dSoccerTeamData.m_pTeamRegion)
                            {
                                case team_region.left:

                                    if (destination.z > GameRegion.rightBigExclusionAreaLeftBottom.z)
                                    {
                                        destination.z = GameRegion.rightBigExclusionAreaLeftBottom.z;
                                    }
                                    if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                    {
                                        Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                        tempVec.y = 0;
                                        destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;
                                    }
                                    break;
                                case team_region.right:
                                    if (destination.z < GameRegion.leftBigExclusionAreaRightTop.z)
                                    {
                                        destination.z = GameRegion.leftBigExclusionAreaRightTop.z;
                                    }
                                    if ((destination - m_dMyPlayerBaseData.ball.GetPosition()).sqrMagnitude < ParamLoader.kickOffMinDisSqr)
                                    {
                                        Vector3 tempVec = destination - m_dMyPlayerBaseData.ball.GetPosition();
                                        tempVec.y = 0.0f;
                                        destination = m_dMyPlayerBaseData.ball.GetPosition() + tempVec.normalized * ParamLoader.kickOffMinDis;

                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }
        // This pitch clamp applies to all non-goalkeeper results, and it runs after the ball
        // spacing, so near an edge the point can end up closer than kickOffMinDis to the ball.
        if (destination.x < GameRegion.pitchLeftBottom.x + 1.0f)
        {
            destination.x = GameRegion.pitchLeftBottom.x + 1.0f;
        }
        if (destination.x > GameRegion.pitchRightTop.x - 1.0f)
        {
            destination.x = GameRegion.pitchRightTop.x - 1.0f;
        }
        if (destination.z < GameRegion.pitchLeftBottom.z + 1.0f)
        {
            destination.z = GameRegion.pitchLeftBottom.z + 1.0f;
        }
        if (destination.z > GameRegion.pitchRightTop.z - 1.0f)
        {
            destination.z = GameRegion.pitchRightTop.z - 1.0f;
        }
        return destination;
    }
    public void GetIndirectServeBestReceivePosition(Vector3 ballPos, ref Vector3 serverPos, ref Vector3 receiverPos)
    {

        // For the left team the loop leaves rightMinZ as the largest opponent z and leaves
        // leftMaxZ as the second largest. For example, opponents at z 10, 20, 5 leave leftMaxZ =
        // 10. The right-team branch mirrors this with smallest values. With fewer than two
        // opponents leftMaxZ keeps its infinite start value.
        float leftMaxZ = float.NegativeInfinity;
        float rightMinZ = float.NegativeInfinity;
        float FirstValueZ = 0.0f;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                leftMaxZ = float.NegativeInfinity;
                rightMinZ = float.NegativeInfinity;
                foreach (MyPlayerBase opponentPlayer in Team().m_dSoccerTeamData.m_pOpponents.GetMembers())
                {
                    // Each time a new z beats leftMaxZ, it is swapped with rightMinZ if larger, so
                    // the largest value moves to rightMinZ and the previous largest drops back
                    // into leftMaxZ.
                    if (opponentPlayer.Pos().z > leftMaxZ)
                    {
                        leftMaxZ = opponentPlayer.Pos().z;
                        if (leftMaxZ > rightMinZ)
                        {
                            FirstValueZ = rightMinZ;
                            rightMinZ = leftMaxZ;
                            leftMaxZ = FirstValueZ;
                        }
                    }
                }
                // Three bands, left team. With the ball at or beyond that line, the receiver goes
                // 1 to 5 units behind the ball in z, x within ±8. With the ball up to 5 units
                // short of it, between ball and line, x within ±5. Otherwise 0 to 5 units ahead, x
                // within ±10. Each GetRandomFloat call receives the current tick count.
                if (ballPos.z >= (leftMaxZ))
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), ballPos.z - 5.0f, ballPos.z - 1.0f);
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), -8.0f, 8.0f);
                }
                else if (ballPos.z + 5.0f >= (leftMaxZ))
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), ballPos.z, leftMaxZ);
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), -5.0f, 5.0f);
                }
                else
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), ballPos.z, ballPos.z + 5.0f);
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)(System.DateTime.Now.Ticks), -10.0f, 10.0f);
                }
                break;
            case team_region.right:
                // Right-team mirror: the start values are positive infinity and the comparisons
                // are reversed, so leftMaxZ ends as the second-smallest opponent z and the bands
                // look toward negative z.
                leftMaxZ = float.PositiveInfinity;
                rightMinZ = float.PositiveInfinity;
                foreach (MyPlayerBase opponentPlayer in Team().m_dSoccerTeamData.m_pOpponents.GetMembers())
                {
                    if (opponentPlayer.Pos().z < leftMaxZ)
                    {
                        leftMaxZ = opponentPlayer.Pos().z;
                        if (leftMaxZ < rightMinZ)
                        {
                            FirstValueZ = rightMinZ;
                            rightMinZ = leftMaxZ;
                            leftMaxZ = FirstValueZ;
                        }
                    }
                }
                if (ballPos.z <= (leftMaxZ))
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, ballPos.z + 1.0f, (ballPos.z + 5.0f));
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -8.0f, 8.0f);
                }
                else if (ballPos.z - 5.0f <= (leftMaxZ))
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, leftMaxZ, ballPos.z);
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -5.0f, 5.0f);
                }
                else
                {
                    receiverPos.z = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, (ballPos.z - 5.0f), ballPos.z);
                    receiverPos.x = ballPos.x + MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -8.0f, 8.0f);
                }
                break;
        }
        //创建一个随机的距离，传递到zRec点位置
        float testingDistance = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 6, 10);
        // Only the direction from the ball survives; the distance is replaced by a random 6 to 10
        // units. For example, a candidate 3 units away along +x with a roll of 8 becomes ballPos +
        // (8, 0, 0).
        receiverPos = ballPos + testingDistance * (receiverPos - ballPos).normalized;

        // A receiver point past a pitch edge is flipped to 6 units from the ball on the opposite
        // side of that axis, and each axis is checked separately.
        if (receiverPos.x < GameRegion.pitchLeftBottom.x)
        {
            receiverPos.x = ballPos.x + 6.0f;
        }
        if (receiverPos.z < GameRegion.pitchLeftBottom.z)
        {
            receiverPos.z = ballPos.z + 6.0f;
        }
        if (receiverPos.x > GameRegion.pitchRightTop.x)
        {
            receiverPos.x = ballPos.x - 6.0f;
        }
        if (receiverPos.z > GameRegion.pitchRightTop.z)
        {
            receiverPos.z = ballPos.z - 6.0f;
        }

        //将球员之间避开
        foreach (MyPlayerBase player in Team().m_dSoccerTeamData.m_pPlayers)
        {
            // Teammates with a different role than this player within 5 units push the receiver
            // point out to 7 units, in list order.
            if (player.m_dMyPlayerBaseData.m_PlayerRole != m_dMyPlayerBaseData.m_PlayerRole)
            {
                if ((player.Pos() - receiverPos).sqrMagnitude < 5.0f * 5.0f)
                {
                    receiverPos = player.Pos() + (receiverPos - player.Pos()).normalized * (5.0f + 2.0f);
                }
            }
        }
        foreach (MyPlayerBase oppPlayer in Team().GetOpponents().m_dSoccerTeamData.m_pPlayers)
        {
            // Opponents are spaced the same way; their role is compared with this player's role,
            // so opponents sharing it are not used for spacing.
            if (oppPlayer.m_dMyPlayerBaseData.m_PlayerRole != m_dMyPlayerBaseData.m_PlayerRole)
            {
                if ((oppPlayer.Pos() - receiverPos).sqrMagnitude < 5.0f * 5.0f)
                {
                    receiverPos = oppPlayer.Pos() + (receiverPos - oppPlayer.Pos()).normalized * (5.0f + 2.0f);
                }
            }
        }
        // The z cap runs after all spacing, so the receiver never ends beyond the second-deepest
        // opponent line, even if that pulls it back within 5 units of someone.
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                {
                    //进行球的接应的时候，离任意对手球员至少5米，球员之间的避让已经处理了
                    //接应位置不能越过对手靠后的防线位置
                    if (receiverPos.z >= leftMaxZ)
                    {
                        receiverPos.z = leftMaxZ;
                    }
                    break;
                }
            case team_region.right:
                {
                    if (receiverPos.z <= leftMaxZ)
                    {
                        receiverPos.z = leftMaxZ;
                    }
                }
                break;
        }
        // The server stands 0.7 units behind the live pitch ball on the side away from the
        // receiver, so the kick direction points at receiverPos. The ballPos argument is not used
        // for this step.
        serverPos = SoccerPitch.GetInstance().Ball().GetPosition() + (SoccerPitch.GetInstance().Ball().GetPosition() - receiverPos).normalized * 0.7f;


    }
    public BallArea GetBallCurrentPosition(Vector3 ballPos)
    {
        // Five z bands, using strict less-than comparisons, so a value exactly on an edge falls
        // into the next band up the pitch. The bands only come out in order if
        // WeRestrictedAndBackcourtEdge exceeds MidfielderAndBackcourtEdge. Midfield is returned
        // for a side that is neither left nor right.
        BallArea currentBallArea = BallArea.MidfielderArea;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                // The left team's own end is negative z. For example, with edges of 20 and 35, a
                // ball at z = -30 is WeBackcourtArea and one at z = 36 is OppsRestrictedArea.
                if (ballPos.z < -GameRegion.WeRestrictedAndBackcourtEdge)
                {
                    currentBallArea = BallArea.WeRestrictedArea;
                }
                else if (ballPos.z < -GameRegion.MidfielderAndBackcourtEdge)
                {
                    currentBallArea = BallArea.WeBackcourtArea;
                }
                else if (ballPos.z < GameRegion.MidfielderAndBackcourtEdge)
                {
                    currentBallArea = BallArea.MidfielderArea;
                }
                else if (ballPos.z < GameRegion.WeRestrictedAndBackcourtEdge)
                {
                    currentBallArea = BallArea.Frontcourt;
                }
                else
                {
                    currentBallArea = BallArea.OppsRestrictedArea;
                }
                break;
            case team_region.right:
                // The right team uses the same thresholds with the labels reversed, so the same
                // ball at z = -30 is Frontcourt for it.
                if (ballPos.z < -GameRegion.WeRestrictedAndBackcourtEdge)
                {
                    currentBallArea = BallArea.OppsRestrictedArea;
                }
                else if (ballPos.z < -GameRegion.MidfielderAndBackcourtEdge)
                {
                    currentBallArea = BallArea.Frontcourt;
                }
                else if (ballPos.z < GameRegion.MidfielderAndBackcourtEdge)
                {
                    currentBallArea = BallArea.MidfielderArea;
                }
                else if (ballPos.z < GameRegion.WeRestrictedAndBackcourtEdge)
                {
                    currentBallArea = BallArea.WeBackcourtArea;
                }
                else
                {
                    currentBallArea = BallArea.WeRestrictedArea;
                }
                break;
        }
        return currentBallArea;
    }

    //在我们限定区域的时候，我们尽可能选择长传,或者将球直接回传给守门员
    private DribbleStates WeRestrictedAreaGetDribbleStates()
    {
        // Inside its own restricted area the player always looks for the team's pass target first
        // and only dribbles quickly when none is found.
        m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().WeRestrictedAreaGetBestReceiver(this);
        if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver == null)
        {
            return DribbleStates.DribbleQuick;
        }
        else
        {
            return DribbleStates.Pass;
        }

    }
    //我们后场区域进行优先传球、控球策略的选择
    private DribbleStates WeBackcourtAreaGetDribbleStates(float distanceSqr, float probability)
    {
        // Being threatened forces an immediate choice between a backcourt pass target and a quick
        // dribble, before any proximity roll or path check.
        if (isThreatened())
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver == null)
            {
                return DribbleStates.DribbleQuick;
            }
            else
            {
                return DribbleStates.Pass;
            }
        }
        // Only the first opponent in list order inside distanceSqr triggers one roll; this is not
        // necessarily the nearest. A roll below probability with a valid receiver passes;
        // otherwise the loop breaks and no further opponents are tried.
        foreach (MyPlayerBase player in m_dMyPlayerBaseData.m_pTeam.GetOpponents().GetMembers())
        {
            Vector3 ToSubject = player.Pos() - m_dMyPlayerBaseData.m_pPlayer.Pos();
            //如果和我们处于特定的距离
            if (ToSubject.sqrMagnitude < distanceSqr)
            {
                DateTime myDt = DateTime.Now;
                if (MyRange.GetRandomFloat((int)myDt.Ticks, 0f, 1f) < probability)
                {
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
                    if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
                    {
                        return DribbleStates.Pass;
                    }
                }
                //如果错过了最有效的传球时机，那么错失了传球时机
                break;
            }
        }

        Vector3 triplePoint = Vector3.zero;
        Vector3 currentPos = Pos();
        //获得当前球员需要进入的下一个三角区域,需要长传或者直接时间传球
        bool bardvance = Team().m_dSoccerTeamData.m_pFigureFindWayPathFollowing.GetCurrentNode(ref triplePoint);
        // If the team's path follower has no current node, the player passes when a receiver
        // exists and dribbles quickly otherwise.
        if (!bardvance)
        {
            //寻找最佳接球者获得他的最佳进攻的机遇
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
            {
                return DribbleStates.Pass;
            }
            else
            {
                return DribbleStates.DribbleQuick;
            }
        }
        // A node behind the player (lower z for the left team, higher for the right) means the
        // path leads backward, so the player passes to the backcourt target instead of carrying
        // the ball.
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (triplePoint.z < currentPos.z)
                {
                    //肯定将最靠近的人传出去
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
            case team_region.right:
                if (triplePoint.z > currentPos.z)
                {
                    //肯定将最靠近的人传出去
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
        }

        // Failing every earlier rule, a roll under 0.7 passes to the backcourt target and anything
        // else dribbles quickly, so the backcourt favours passing.
        float randomValue = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0, 1);
        if (randomValue < 0.7f)
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().BackcourtAreaGetBestReceiver(this);
            return DribbleStates.Pass;
        }
        else
        {
            return DribbleStates.DribbleQuick;
        }
    }

    //中场时候的决策选择
    private DribbleStates MidfielderAreaGetDribbleStates(float distanceSqr, float probability)
    {
        // Same structure as the backcourt routine but with midfield receivers. Unlike the
        // backcourt version, a missing path node with no receiver falls through to the node
        // comparison using triplePoint as GetCurrentNode left it.
        if (isThreatened())
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver == null)
            {
                return DribbleStates.DribbleQuick;
            }
            else
            {
                return DribbleStates.Pass;
            }
        }
        foreach (MyPlayerBase player in m_dMyPlayerBaseData.m_pTeam.GetOpponents().GetMembers())
        {
            Vector3 ToSubject = player.Pos() - m_dMyPlayerBaseData.m_pPlayer.Pos();
            //如果和我们处于特定的距离
            if (ToSubject.sqrMagnitude < distanceSqr)
            {
                DateTime myDt = DateTime.Now;
                if (MyRange.GetRandomFloat((int)myDt.Ticks, 0f, 1f) < probability)
                {
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
                    if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
                    {
                        return DribbleStates.Pass;
                    }
                }
                //如果错过了最有效的传球时机，那么错失了传球时机
                break;
            }
        }

        Vector3 triplePoint = Vector3.zero;
        Vector3 currentPos = Pos();
        //获得当前球员需要进入的下一个三角区域,需要长传或者直接时间传球
        bool bardvance = Team().m_dSoccerTeamData.m_pFigureFindWayPathFollowing.GetCurrentNode(ref triplePoint);
        if (!bardvance)
        {
            //寻找最佳接球者获得他的最佳进攻的机遇
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
            {
                return DribbleStates.Pass;
            }
        }
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (triplePoint.z < currentPos.z)
                {
                    //肯定将最靠近的人传出去
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
            case team_region.right:
                if (triplePoint.z > currentPos.z)
                {
                    //肯定将最靠近的人传出去
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
        }

        // The midfield fallback passes only on a roll under 0.3 and otherwise dribbles quickly,
        // the reverse weighting of the backcourt's 0.7.
        float randomValue = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 0, 1);
        if (randomValue < 0.3f)
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().MidfielderAreaGetBestReceiver(this);
            return DribbleStates.Pass;
        }
        else
        {
            return DribbleStates.DribbleQuick;
        }
    }

    //前场区域的时候,结果或者传球，或者射门，或者突破
    private DribbleStates FrontcourtAreaGetDribbleStates(float distanceSqr, float probability)
    {
        // A player in the must-shoot area whose team allows a shot shoots at once; all other
        // frontcourt rules run only if that fails.
        if (InMustShootArea() && m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
        {
            return DribbleStates.Shoot;
        }

        // The frontcourt receiver is fetched before any test and is read on every later path, so
        // the rules below compare this player's position with that receiver's.
        m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().FrontcourtAreaGetBestReceiver(this);
        //进入了可打射门区域 
        if (InShootArea())
        {
            //如果具有强点位置的人，那你直接将球传给它吧
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.InMustShootArea())
            {
                return DribbleStates.Pass;
            }
            //最佳接应者也在射门区域
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.InShootArea())
            {
                Vector3 threatenPos = Vector3.zero;
                // When threatened, the threat's position decides between passing and dribbling;
                // when not threatened, the player keeps up a quick dribble already under way or
                // otherwise dribbles normally.
                if (isThreatened(ref threatenPos))
                {
                    Vector3 oppGoalPos = Team().GetOpponents().HomeGoal().m_vCenter;
                    oppGoalPos.y = 0.0f;
                    // A negative dot product means this player and the goal lie on opposite sides
                    // of the threatening opponent. For example, threat (0,0,10), player (0,0,8),
                    // goal (0,0,50) gives (0,0,-2)·(0,0,40) = -80, so the player passes.
                    if (Vector3.Dot((Pos() - threatenPos), (oppGoalPos - threatenPos)) < 0)
                    {
                        return DribbleStates.Pass;
                    }
                    // The same test against the receiver: if the receiver is on the far side of
                    // the threat from this player, the player dribbles quickly rather than passing
                    // past the opponent, otherwise it passes.
                    if (Vector3.Dot((Pos() - threatenPos), (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.Pos() - threatenPos)) < 0)
                    {
                        return DribbleStates.DribbleQuick;
                    }
                    else
                    {
                        return DribbleStates.Pass;
                    }
                }
                else
                {
                    //如果上一个决策是盘带突破，那么继续快速突破
                    if (m_dMyPlayerBaseData.m_dPlayerDribblePara.CurrentDribbleState == DribbleStates.DribbleQuick)
                    {
                        return DribbleStates.DribbleQuick;
                    }
                    return DribbleStates.Dribble;
                }
            }
            //最佳接应者不在射门区域
            else
            {
                // If the receiver is outside the shoot area, a threatened player shoots when
                // allowed. A threatened player who cannot shoot drops to the general rules below,
                // and an unthreatened one dribbles quickly.
                if (isThreatened())
                {
                    if (m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
                    {
                        return DribbleStates.Shoot;
                    }
                }
                else
                {
                    return DribbleStates.DribbleQuick;
                }
            }
        }
        //没有进入了可打射门区域，或者无法射门
        if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.InMustShootArea())
        {
            return DribbleStates.Pass;
        }
        else
        {
            // Outside the shoot area, the receiver's area decides. A must-shoot receiver always
            // gets the ball; a shoot-area receiver gets it only when this player is threatened;
            // otherwise the side-dependent rule decides.
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.InShootArea())
            {
                if (isThreatened())
                {
                    return DribbleStates.Pass;
                }
                else
                {
                    return DribbleStates.DribbleQuick;
                }
            }
            else
            {
                if (isThreatened())
                {
                    // A threatened player passes unless the receiver is more than 5 units behind
                    // it in z (toward lower z for the left team, higher for the right), in which
                    // case it dribbles quickly instead.
                    switch (Team().m_dSoccerTeamData.m_pTeamRegion)
                    {
                        case team_region.left:
                            //跑出了防守防线5m
                            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.Pos().z < (Pos().z - 5))
                            {
                                return DribbleStates.DribbleQuick;
                            }
                            else
                            {
                                return DribbleStates.Pass;
                            }
                        case team_region.right:
                            //跑出了防守防线5m
                            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver.Pos().z > (Pos().z + 5))
                            {
                                return DribbleStates.DribbleQuick;
                            }
                            else
                            {
                                return DribbleStates.Pass;
                            }
                    }
                }
                else
                {
                    //探索最快突破
                    return DribbleStates.DribbleQuick;
                }
            }
        }
        // Reached only when the team side is neither left nor right in the threatened,
        // no-receiver-in-area branch.
        return DribbleStates.Dribble;
    }

    //我们是否位于射门区域
    public bool InShootArea()
    {
        // Difficulty 0, 1 and 2 shorten the outer band to 28, 25 and 22 units from the goal line;
        // other levels keep 30. The outer width stays 20 in every case.
        float yXspacing = 30.0f;
        float xStandardParam = 20.0f;
        switch (GameData.ReadSettingDifficultyLevel())
        {
            case 0:
                yXspacing = 28.0f;
                xStandardParam = 20.0f;
                break;
            case 1:
                yXspacing = 25.0f;
                xStandardParam = 20.0f;
                break;
            case 2:
                yXspacing = 22.0f;
                xStandardParam = 20.0f;
                break;
        }
        Vector3 currerentPos = Pos();
        //Z正方向是敌方大门的方向
        float ySpacing = 0;
        // ySpacing is the z distance to the end line the team attacks: pitchRightTop.z for the
        // left team, pitchLeftBottom.z for the right.
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                ySpacing = Mathf.Abs((GameRegion.pitchRightTop.z - currerentPos.z));
                break;
            case team_region.right:
                ySpacing = Mathf.Abs((GameRegion.pitchLeftBottom.z - currerentPos.z));
                break;
        }
        // Bands are exclusive: the first band whose depth limit ySpacing meets decides the result,
        // so a player 2 units from the line with |x| = 10 returns false even though deeper bands
        // are wider.
        if (ySpacing <= 2.4f)
        {
            if (Mathf.Abs(currerentPos.x) <= 7.0f)
            {
                return true;
            }
        }
        else if (ySpacing <= 7.1f)
        {
            // Between 2.4 and 7.1 units the allowed half-width grows linearly from 7 to 20. For
            // example, ySpacing 4.75 gives 7 + 13 × 2.35 / 4.7 = 13.5.
            float xMaxSpacing = 7f + 13f * (ySpacing - 2.4f) / 4.7f;
            if (Mathf.Abs(currerentPos.x) < xMaxSpacing)
            {
                return true;
            }
        }
        else if (ySpacing <= 16.0f)
        {
            if (Mathf.Abs(currerentPos.x) < 23f)
            {
                return true;
            }
        }
        else if (ySpacing <= yXspacing)
        {
            if (Mathf.Abs(currerentPos.x) < xStandardParam)
            {
                return true;
            }
        }
        return false;
    }
    //我们是否位于肯定射门区域
    public bool InMustShootArea()
    {
        // A narrower version of InShootArea: the same first band, a second band widening only to
        // 16, a 16-unit band at |x| ≤ 14, and nothing beyond 16 units from the line.
        Vector3 position = Pos();
        float ySpacing = 0;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                ySpacing = Mathf.Abs((GameRegion.pitchRightTop.z - position.z));
                break;
            case team_region.right:
                ySpacing = Mathf.Abs((GameRegion.pitchLeftBottom.z - position.z));
                break;
        }
        if (ySpacing <= 2.4f)
        {
            if (Mathf.Abs(position.x) <= 7.0f)
            {
                return true;
            }
        }
        else if (ySpacing <= 7.1f)
        {
            // Here the half-width grows from 7 to 16, so ySpacing 4.75 gives 7 + 9 × 0.5 = 11.5
            // against 13.5 in InShootArea.
            float xMaxSpacing = 7f + 9f * (ySpacing - 2.4f) / 4.7f;
            if (Mathf.Abs(position.x) < xMaxSpacing)
            {
                return true;
            }
        }
        else if (ySpacing <= 16.0f)
        {
            if (Mathf.Abs(position.x) <= 14)
            {
                return true;
            }
        }
        return false;
    }
    //对方禁区的时候的决策选择，可射门时射门，否则传球或者突破
    private DribbleStates OppsRestrictedAreaGetDribbleStates(float distanceSqr, float probability)
    {
        //进入了可打射门区域 
        float ySpacing = 0;
        // In the opponents' box, tight shooting bands come first, then a chance shot, then the
        // usual threat, proximity-roll and path rules with box-specific receivers, and finally a
        // plain dribble.
        Vector3 position = Pos();
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                ySpacing = Mathf.Abs((GameRegion.pitchRightTop.z - position.z));
                break;
            case team_region.right:
                ySpacing = Mathf.Abs((GameRegion.pitchLeftBottom.z - position.z));
                break;
        }
        // The first two depth bands match InShootArea. Inside the width the player shoots if the
        // team allows it and otherwise continues to the later rules; outside the width it returns
        // Pass at once.
        if (ySpacing <= 2.4f)
        {
            if (Mathf.Abs(position.x) <= 7.0f)
            {
                if (m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
                {
                    return DribbleStates.Shoot;
                }
            }
            else
            {
                return DribbleStates.Pass;
            }
        }
        else if (ySpacing <= 7.1f)
        {
            float xMaxSpacing = 7f + 13f * (ySpacing - 2.4f) / 4.7f;
            if (Mathf.Abs(position.x) < xMaxSpacing)
            {
                if (m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
                {
                    return DribbleStates.Shoot;
                }
            }
            else
            {
                return DribbleStates.Pass;
            }
        }
        else if (Mathf.Abs(position.x) <= 13.0f && m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
        {
            // Beyond 7.1 units from the line there is no depth limit here: any |x| up to 13 shoots
            // when the team allows it.
            return DribbleStates.Shoot;
        }
        // In the wider shoot area a roll below the player's ShootPrecise capacity also triggers a
        // shot, so a higher precision value means more speculative shots.
        if (InShootArea())
        {
            DateTime myDt = DateTime.Now;
            //增加一个概率，控球精细度，javelin shooting属性进行射门
            if (MyRange.GetRandomFloat((int)myDt.Ticks, 0.0f, 1.0f) < m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise && m_dMyPlayerBaseData.m_pTeam.CanShoot(this))
            {
                return DribbleStates.Shoot;
            }
        }
        // From here on the routine matches the backcourt logic with box-area receivers: a threat
        // forces pass or quick dribble, and one proximity roll is made against the first close
        // opponent.
        if (isThreatened())
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().OppsRestrictedAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver == null)
            {
                return DribbleStates.DribbleQuick;
            }
            else
            {
                return DribbleStates.Pass;
            }
        }
        foreach (MyPlayerBase player in m_dMyPlayerBaseData.m_pTeam.GetOpponents().GetMembers())
        {
            Vector3 ToSubject = player.Pos() - m_dMyPlayerBaseData.m_pPlayer.Pos();
            //如果和我们处于特定的距离
            if (ToSubject.sqrMagnitude < distanceSqr)
            {
                DateTime passDt = DateTime.Now;
                if (MyRange.GetRandomFloat((int)passDt.Ticks, 0f, 1f) < probability)
                {
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().OppsRestrictedAreaGetBestReceiver(this);
                    if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
                    {
                        return DribbleStates.Pass;
                    }
                }
                break;
            }
        }

        Vector3 triplePoint = Vector3.zero;
        Vector3 currentPos = Pos();
        //获得当前球员需要进入的下一个三角区域
        bool bardvance = Team().m_dSoccerTeamData.m_pFigureFindWayPathFollowing.GetCurrentNode(ref triplePoint);
        // Without a path node the player passes if a receiver exists and otherwise goes on to the
        // node comparison with triplePoint as left by GetCurrentNode.
        if (!bardvance)
        {
            m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().OppsRestrictedAreaGetBestReceiver(this);
            if (m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver != null)
            {
                return DribbleStates.Pass;
            }
        }
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                if (triplePoint.z < currentPos.z)
                {
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().OppsRestrictedAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
            case team_region.right:
                if (triplePoint.z > currentPos.z)
                {
                    m_dMyPlayerBaseData.m_dPlayerDribblePara.Receiver = Team().OppsRestrictedAreaGetBestReceiver(this);
                    return DribbleStates.Pass;
                }
                break;
        }
        // A forward path node and no earlier decision give a normal dribble, not the quick one.
        return DribbleStates.Dribble;
    }
    //获取球员满足各种条件的大决策
    public DribbleStates GetPlayerDribbleState()
    {
        // Entry point for the on-ball decision. The band comes from the live ball position, not
        // the player's, and the defaults of 1.0 and 0.2 stay in place for unlisted difficulty
        // levels and for the own restricted area, which takes no settings.
        DribbleStates dribbleStates = DribbleStates.Dribble;
        BallArea currentBallPostion = GetBallCurrentPosition(SoccerPitch.GetInstance().Ball().GetPosition());
        float disSqrParam = 1.0f;
        float probabilityParam = 0.2f;
        // disSqrParam is already squared. For example, difficulty 1 in midfield means opponents
        // within 3.5 units trigger the early pass roll, which succeeds with probability 0.3.
        switch (GameData.ReadSettingDifficultyLevel())
        {
            case 0:
                switch (currentBallPostion)
                {
                    case BallArea.WeRestrictedArea:
                        break;
                    case BallArea.WeBackcourtArea:
                        disSqrParam = 2.0f * 2.0f;
                        probabilityParam = 0.2f;
                        break;
                    case BallArea.MidfielderArea:
                        disSqrParam = 3.0f * 3.0f;
                        probabilityParam = 0.2f;
                        break;
                    case BallArea.Frontcourt:
                        disSqrParam = 3.0f * 3.0f;
                        probabilityParam = 0.35f;
                        break;
                    case BallArea.OppsRestrictedArea:
                        disSqrParam = 2.0f * 2.0f;
                        probabilityParam = 0.4f;
                        break;
                }
                break;
            case 1:
                switch (currentBallPostion)
                {
                    case BallArea.WeRestrictedArea:
                        break;
                    case BallArea.WeBackcourtArea:
                        disSqrParam = 2.5f * 2.5f;
                        probabilityParam = 0.2f;
                        break;
                    case BallArea.MidfielderArea:
                        disSqrParam = 3.5f * 3.5f;
                        probabilityParam = 0.3f;
                        break;
                    case BallArea.Frontcourt:
                        disSqrParam = 3.5f * 3.5f;
                        probabilityParam = 0.35f;
                        break;
                    case BallArea.OppsRestrictedArea:
                        disSqrParam = 2.5f * 2.5f;
                        probabilityParam = 0.5f;
                        break;
                }
                break;
            case 2:
                switch (currentBallPostion)
                {
                    case BallArea.WeRestrictedArea:
                        break;
                    case BallArea.WeBackcourtArea:
                        disSqrParam = 3.0f * 3.0f;
                        probabilityParam = 0.3f;
                        break;
                    case BallArea.MidfielderArea:
                        disSqrParam = 4.0f * 4.0f;
                        probabilityParam = 0.35f;
                        break;
                    case BallArea.Frontcourt:
                        disSqrParam = 4.0f * 4.0f;
                        probabilityParam = 0.45f;
                        break;
                    case BallArea.OppsRestrictedArea:
                        disSqrParam = 2.5f * 2.5f;
                        probabilityParam = 0.6f;
                        break;
                }
                break;
        }
        // Each band routes to its own routine; the initial Dribble value is returned only if the
        // band matches none of the five cases.
        switch (currentBallPostion)
        {
            case BallArea.WeRestrictedArea:
                return WeRestrictedAreaGetDribbleStates();
            case BallArea.WeBackcourtArea:
                return WeBackcourtAreaGetDribbleStates(disSqrParam, probabilityParam);
            case BallArea.MidfielderArea:
                return MidfielderAreaGetDribbleStates(disSqrParam, probabilityParam);
            case BallArea.Frontcourt:
                return FrontcourtAreaGetDribbleStates(disSqrParam, probabilityParam);
            case BallArea.OppsRestrictedArea:
                return OppsRestrictedAreaGetDribbleStates(disSqrParam, probabilityParam);
        }
        return dribbleStates;
    }

    /// <summary>
    /// These stand-position and state-saving hooks do nothing in this class; being virtual, a
    /// derived class can supply the behaviour.
    /// </summary>
    public virtual void SetDefendLeftStandPos()
    {

    }

    public virtual void SetDefendRightStandPos()
    {

    }
    public virtual void SetAttackLeftStandPos()
    {

    }

    public virtual void SetAttackRightStandPos()
    {

    }
    public virtual void ResetXBaseAndZBaseStandPos(bool isAttacting)
    {

    }
    //状态切换的时候把状态机和当前状态进行保存
    public virtual void SaveCurrentStateAndMachine(ref System.Object m_pStateMachine, ref System.Object m_dCurrentState)
    {

    }
    //状态切换的时候读取之前保存的状态机和当前状态进行赋值
    public virtual void ReadCurrentStateAndMachine()
    {

    }
    //对方持球时防守球员的落位的区域分割
    public DefendedPlayerStandArea GetDefendedPlayerStandArea(Vector3 standPosition)
    {
        // Sorts a defender's stand point into forward, midfield, backward or the team's home big
        // area, using the midfield edge on the team's own half. The big-area test is done only for
        // points already in the backward band.
        DefendedPlayerStandArea defendedPlayerStandArea = DefendedPlayerStandArea.forwardArea;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                // For the left team the own half is negative z. For example, with an edge of 20, a
                // point at z = -25 is backward unless it is inside the home big area, and z = 25
                // is forward.
                if (standPosition.z < -GameRegion.MidfielderAndBackcourtEdge)
                {
                    if (BallInBigExclusionArea(standPosition))
                    {
                        defendedPlayerStandArea = DefendedPlayerStandArea.BigExclusionArea;
                    }
                    else
                    {
                        defendedPlayerStandArea = DefendedPlayerStandArea.backwardArea;
                    }
                }
                else if (standPosition.z < GameRegion.MidfielderAndBackcourtEdge)
                {
                    defendedPlayerStandArea = DefendedPlayerStandArea.midfieldArea;
                }
                else
                {
                    defendedPlayerStandArea = DefendedPlayerStandArea.forwardArea;
                }
                break;
            case team_region.right:
                if (standPosition.z > GameRegion.MidfielderAndBackcourtEdge)
                {
                    if (BallInBigExclusionArea(standPosition))
                    {
                        defendedPlayerStandArea = DefendedPlayerStandArea.BigExclusionArea;
                    }
                    else
                    {
                        defendedPlayerStandArea = DefendedPlayerStandArea.backwardArea;
                    }
                }
                else if (standPosition.z > -GameRegion.MidfielderAndBackcourtEdge)
                {
                    defendedPlayerStandArea = DefendedPlayerStandArea.midfieldArea;
                }
                else
                {
                    defendedPlayerStandArea = DefendedPlayerStandArea.forwardArea;
                }
                break;
        }
        return defendedPlayerStandArea;
    }
    /****************对方持球时候进行防守站位的选择****************/
    public Vector3 GetNormalDefendPlayerStandPosition(DefendedPlayerStandArea attackerArea, int GameDifficulty, Vector3 DefendPlayPosition)
    {
        // Distance from the attacker toward the team's goal reference: 10 by default, then set by
        // area and difficulty, with harder levels standing closer (for example, 9/8/7 in the
        // forward and midfield areas and 5/4/3 in the big area).
        distance = 10.0f;
        //在对方持球时候，球员的站位
        switch (attackerArea)
        {
            case DefendedPlayerStandArea.forwardArea:
            case DefendedPlayerStandArea.midfieldArea:
                switch (GameDifficulty)
                {
                    case 0:
                        distance = 9.0f;
                        break;
                    case 1:
                        distance = 8.0f;
                        break;
                    case 2:
                        distance = 7.0f;
                        break;
                    default:
                        distance = 9.0f;
                        break;
                }
                break;
            case DefendedPlayerStandArea.backwardArea:
                switch (GameDifficulty)
                {
                    case 0:
                        distance = 8.0f;
                        break;
                    case 1:
                        distance = 7.0f;
                        break;
                    case 2:
                        distance = 6.0f;
                        break;
                    default:
                        distance = 8.0f;
                        break;
                }
                break;
            case DefendedPlayerStandArea.BigExclusionArea:
                switch (GameDifficulty)
                {
                    case 0:
                        distance = 5.0f;
                        break;
                    case 1:
                        distance = 4.0f;
                        break;
                    case 2:
                        distance = 3.0f;
                        break;
                    default:
                        distance = 5.0f;
                        break;
                }
                break;
        }
        // The reference point is written to the shared triplePoint field and the result to the
        // shared destination field, so both are overwritten on every call.
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                triplePoint = GameRegion.leftGoalDefendRef;
                break;
            case team_region.right:
                triplePoint = GameRegion.rightGoalDefendRef;
                break;
        }
        // For example, an attacker at the origin, a reference at (0,0,-50) and distance 8 give
        // (0,0,-8). An attacker exactly on the reference gets a zero direction and stays where it
        // is.
        destination = DefendPlayPosition + (triplePoint - DefendPlayPosition).normalized * distance;
        // The result is clamped to z in -50..50 and x in -30..30, fixed bounds that do not come
        // from GameRegion.
        if (destination.z > 50)
        {
            destination.z = 50;
        }
        if (destination.z < -50)
        {
            destination.z = -50;
        }
        if (destination.x < -30)
        {
            destination.x = -30;
        }
        if (destination.x > 30)
        {
            destination.x = 30;
        }
        return destination;
    }
    public void GetDefendPlayerParameter(DefendedPlayerStandArea defendedPlayerArea, ref float WaitBallTime, ref float UpdateTime, ref float StealProbability)
    {
        // Fills the three refs from a table keyed by area and the stored gameDifficulty. The steal
        // probability rises with depth and difficulty, and the update time shortens deeper in the
        // half. Unknown areas or difficulty levels leave the refs unchanged.
        switch (defendedPlayerArea)
        {
            case DefendedPlayerStandArea.forwardArea:
                switch (m_dMyPlayerBaseData.gameDifficulty)
                {
                    case 0:
                        WaitBallTime = 4.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.1f;
                        break;
                    case 1:
                        WaitBallTime = 4.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.2f;
                        break;
                    case 2:
                        WaitBallTime = 3.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.3f;
                        break;
                }
                break;
            case DefendedPlayerStandArea.midfieldArea:
                switch (m_dMyPlayerBaseData.gameDifficulty)
                {
                    case 0:
                        WaitBallTime = 4.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.4f;
                        break;
                    case 1:
                        WaitBallTime = 4.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.5f;
                        break;
                    case 2:
                        WaitBallTime = 3.0f;
                        UpdateTime = 3.0f;
                        StealProbability = 0.6f;
                        break;
                }
                break;
            case DefendedPlayerStandArea.backwardArea:
                switch (m_dMyPlayerBaseData.gameDifficulty)
                {
                    case 0:
                        WaitBallTime = 4.0f;
                        UpdateTime = 1.5f;
                        StealProbability = 0.5f;
                        break;
                    case 1:
                        WaitBallTime = 3.5f;
                        UpdateTime = 1.5f;
                        StealProbability = 0.65f;
                        break;
                    case 2:
                        WaitBallTime = 3.0f;
                        UpdateTime = 1.5f;
                        StealProbability = 0.8f;
                        break;
                }
                break;
            case DefendedPlayerStandArea.BigExclusionArea:
                switch (m_dMyPlayerBaseData.gameDifficulty)
                {
                    case 0:
                        WaitBallTime = 2.0f;
                        UpdateTime = 1.0f;
                        StealProbability = 0.7f;
                        break;
                    case 1:
                        WaitBallTime = 2.0f;
                        UpdateTime = 1.0f;
                        StealProbability = 0.8f;
                        break;
                    case 2:
                        WaitBallTime = 2.0f;
                        UpdateTime = 1.0f;
                        StealProbability = 1.0f;
                        break;
                }
                break;
        }
    }
    public void GetStealTime(DefendedPlayerStandArea defendedPlayerArea, ref float StealTime)
    {
        //当对方持球切换区域之后需要重新记时抢断
        switch (defendedPlayerArea)
        {
            // Steal time grows with depth: 5 in the forward area up to 15 in the home big area.
            // Unknown areas leave StealTime unchanged.
            case DefendedPlayerStandArea.forwardArea:
                StealTime = 5.0f;
                break;
            case DefendedPlayerStandArea.midfieldArea:
                StealTime = 6.25f;
                break;
            case DefendedPlayerStandArea.backwardArea:
                StealTime = 7.5f;
                break;
            case DefendedPlayerStandArea.BigExclusionArea:
                StealTime = 15.0f;
                break;
        }
    }
    //对方持球时，防守球员在运球队员与本方球门之间的站位
    public Vector3 GetStealBallStandPosition(float distance, Vector3 DefendPlayPosition)
    {
        // Same construction as the normal defend position, but with a caller-chosen distance and
        // no clamping. The result is also stored in the shared destination field.
        Vector3 defendRef = Vector3.zero;
        switch (Team().m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                defendRef = GameRegion.leftGoalDefendRef;
                break;
            case team_region.right:
                defendRef = GameRegion.rightGoalDefendRef;
                break;
        }
        destination = DefendPlayPosition + (defendRef - DefendPlayPosition).normalized * distance;
        return destination;
    }
    //判断是否犯规
    public bool GetPlayerSlidingBallFlouled(MyPlayerBase BeStealedPlayer)
    {
        // Returns true for a foul. Any one of three tests is enough: the tackled player lies
        // within 25 degrees of the slider's heading, the two are within 0.2 units, or a random
        // roll exceeds 1.3 times the slider's steal probability.
        Vector3 currentHeading = Heading();
        Vector3 currentPosition = Pos();
        Vector3 tackledPosition = BeStealedPlayer.Pos();
        float ToSubjectHeadingAngle = Vector3.Angle(currentHeading, tackledPosition - currentPosition);
        if (ToSubjectHeadingAngle < 25.0f)
        {
            return true;
        }
        if ((tackledPosition - currentPosition).sqrMagnitude < 0.2f * 0.2f)
        {
            return true;
        }
        // With a steal probability of 0.5 the threshold is 0.65, so a roll of 0.7 counts as a foul
        // and 0.6 does not. Higher steal ability makes this foul path rarer.
        DateTime myDt = DateTime.Now;
        if (MyRange.GetRandomFloat((int)myDt.Ticks, 0, 1) > (m_dMyPlayerBaseData.m_pPlayerCapacity.StealProbability * 1.3f))
        {
            return true;
        }
        return false;
    }
    //获得当前球员抢断后的状态
    public SlidingBallStates GetCurrentSlidingBallStates(Vector3 dribblePos, Vector3 ballposition)
    {
        // Classifies a slide by what the player's rectangle touches first. Ball contact is tested
        // before contact with the dribbler, so touching both counts as a clean touch on the ball.
        Vector3 outballPosition = ballposition;
        outballPosition.y = 0.0f;

        Vector3 topleft = Vector3.zero, topright = Vector3.zero, bottomleft = Vector3.zero, bottomright = Vector3.zero;
        Vector3 currentPosition = Pos();
        Vector3 currentHeading = Heading();
        // The rectangle is built from the player's position and heading using the width and height
        // fields; its four corners come back through the ref arguments.
        VectorCal.GetRectangleVertex(currentPosition, currentHeading, width, height, ref topleft, ref topright, ref bottomright, ref bottomleft);

        // Only a ball lower than 1.5 can be touched. The test checks whether any of the four edges
        // meets the circle of squared radius BallRadiusSqr around the flattened ball.
        if (ballposition.y < 1.5f)
        {
            if (VectorCal.LineInterCircle(topleft, topright, outballPosition, BallRadiusSqr) || VectorCal.LineInterCircle(topright, bottomright, outballPosition, BallRadiusSqr) ||
                VectorCal.LineInterCircle(bottomright, bottomleft, outballPosition, BallRadiusSqr) || VectorCal.LineInterCircle(bottomleft, topleft, outballPosition, BallRadiusSqr))
            {

                return SlidingBallStates.FirstTouchBall;
            }
        }
        // If the ball was missed but an edge meets the dribbler circle, the card depends on how
        // directly the slide was aimed along the dribbler-to-ball line.
        if (VectorCal.LineInterCircle(topleft, topright, dribblePos, DirbbleRadiusSqr) ||
                   VectorCal.LineInterCircle(topright, bottomright, dribblePos, DirbbleRadiusSqr) ||
                   VectorCal.LineInterCircle(bottomright, bottomleft, dribblePos, DirbbleRadiusSqr) ||
                   VectorCal.LineInterCircle(bottomleft, topleft, dribblePos, DirbbleRadiusSqr))
        {
            // The angle is between the slider's heading and the direction from the dribbler to the
            // flattened ball. For example, 20 degrees falls between 7.5 and 37.5 and gives a
            // yellow card.
            float slideAngle = Vector3.Angle(currentHeading, outballPosition - dribblePos);
            if (slideAngle < RedCardDegree)
            {
                return SlidingBallStates.FirstTouchPlayer_RedCard;
            }
            else if (slideAngle < YellowCardDegree)
            {
                return SlidingBallStates.FirstTouchPlayer_YellowCard;
            }
            else
            {
                return SlidingBallStates.FirstTouchPlayer_NoCard;
            }
        }
        return SlidingBallStates.TouchNothing;
    }
}
