/*
 * Turns a formation slot into a playing footballer and moves him each logic step. InitPlayer
 * attaches an animation controller if the object lacks one, picks a side and a left or right
 * PlayerCustom from the role, and builds the role object. It then puts that object in its team's
 * line list and creates the PlayerData that holds steering, run, rotation and timing state; it
 * ends in the Idle run mode. MyUpdate lets the role decide first, then asks the steering for a
 * velocity by run mode, flattens it, moves the body by one step and turns it to its motion or to
 * the ball. SetCurrentRunMode and every movement query read m_dPlayerData, so they work only after
 * InitPlayer. The ball tests compare squared ground distances with ParamLoader thresholds, and
 * HitBall records the kicking team and time.
 */
using UnityEngine;

/// <summary>
/// A footballer on the pitch (the script of Prefab/Player). InitPlayer builds the role that decides
/// what the player does; MyUpdate runs that role each logic step, then moves and turns the body by
/// the current run mode. Angles are yaws in degrees, clockwise from +z seen from above.
/// </summary>
public class Player : MonoBehaviour
{
    public GameObject bodyBall;
    public GameObject face;
    public GameObject hair;
    public GameObject jacket;
    public GameObject number;
    public GameObject shadow;

    public Transform headTransform;
    public Transform upBodyTransform;
    public Transform leftHandCenter;
    public Transform rightHandCenter;

    public TextMesh text3D;

    /// <summary>
    /// These are built in InitPlayer and not in the inspector; NonSerialized keeps Unity from
    /// saving them, so each reads null before InitPlayer has run.
    /// </summary>
    [System.NonSerialized]
    public AnimationController animationCtrl;
    [System.NonSerialized]
    public MyPlayerBase m_player;
    [System.NonSerialized]
    public PlayerData m_dPlayerData;

    /// <summary>The logic time of this player's last kick; he cannot take the ball back at once.</summary>
    [System.NonSerialized]
    public float lastKickTime = float.NegativeInfinity;
    /// <summary>
    /// Because lastKickTime starts at negative infinity, LogicTime minus lastKickTime is infinite
    /// before a first kick, so any comparison with this span passes.
    /// </summary>
    public const float KickRecoverTime = 0.3f;

    /// <summary>Shows each player's state above his head.</summary>
    public static bool isDebugStates = false;

    /// <summary>
    /// Builds the player for a slot of his team's formation. Roles without a class of their own
    /// play as the nearest one: wing-backs as full-backs, wide attacking midfielders as the
    /// centre midfielders of their side.
    /// </summary>
    public void InitPlayer(int playerID, PlayerRole role, SoccerTeam team, int index, string standName)
    {
        // A controller already on the prefab is reused; one is added only when none is found.
        animationCtrl = GetComponent<AnimationController>();
        if (animationCtrl == null)
        {
            // The controller drives this object's animation. It is added while the object is
            // inactive, so its Awake runs only once its holder is set.
            bool wasActive = gameObject.activeSelf;
            gameObject.SetActive(false);
            animationCtrl = gameObject.AddComponent<AnimationController>();
            animationCtrl.charactorHolder = gameObject;
            // Restoring the earlier flag keeps an object that arrived inactive inactive, so its
            // new controller's Awake waits until the object is activated.
            gameObject.SetActive(wasActive);
        }

        // Middle and right roles keep this right-right custom; only the left roles below replace
        // it. Roles in neither list, such as goal_keeper or midfielder, stay at
        // StandLeftOrRight.Middle.
        PlayerCustom custom = new PlayerCustom(WitchSide.right, WitchSide.right);
        StandLeftOrRight side = StandLeftOrRight.Middle;
        switch (role)
        {
            case PlayerRole.left_center_winger:
            case PlayerRole.left_winger:
            case PlayerRole.left_attacking_midfielder:
            case PlayerRole.left_midfielder:
            case PlayerRole.left_center_midfielder:
            case PlayerRole.left_defending_midfielder:
            case PlayerRole.left_back:
            case PlayerRole.left_WingerBack:
            case PlayerRole.left_center_back:
                side = StandLeftOrRight.Left;
                custom = new PlayerCustom(WitchSide.left, WitchSide.left);
                break;
            case PlayerRole.right_center_winger:
            case PlayerRole.right_winger:
            case PlayerRole.right_attacking_midfielder:
            case PlayerRole.right_midfielder:
            case PlayerRole.right_center_midfielder:
            case PlayerRole.right_defending_midfielder:
            case PlayerRole.right_back:
            case PlayerRole.right_WingerBack:
            case PlayerRole.right_center_back:
                side = StandLeftOrRight.Right;
                break;
        }

        // Every outfield constructor starts from the stand's middle x; the GoalKeeper constructor
        // takes no x.
        float x = GameRegion.standMiddle;
        switch (role)
        {
            case PlayerRole.goal_keeper:
                // Each constructor gets the shared TeamPlay instance of the class it builds. The
                // number after index groups the outfield roles: 1 for backs, 2 for defending
                // midfielders, 3 for midfielders, 4 for attacking midfielders and wingers, 5 for
                // forwards.
                m_player = new GoalKeeper(playerID, team, CommonPlayerStates.TeamPlay<GoalKeeper>.GetInstance(), this, role, index, side, custom, PlayerFourPosition.goalKeeper, standName);
                break;
            case PlayerRole.left_back:
            case PlayerRole.left_WingerBack:
                m_player = new LeftBack(playerID, team, CommonPlayerStates.TeamPlay<LeftBack>.GetInstance(), this, role, index, 1, x, side, custom, PlayerFourPosition.rearguard, standName);
                break;
            case PlayerRole.right_back:
            case PlayerRole.right_WingerBack:
                m_player = new RightBack(playerID, team, CommonPlayerStates.TeamPlay<RightBack>.GetInstance(), this, role, index, 1, x, side, custom, PlayerFourPosition.rearguard, standName);
                break;
            case PlayerRole.left_center_back:
                m_player = new LeftCenterBack(playerID, team, CommonPlayerStates.TeamPlay<LeftCenterBack>.GetInstance(), this, role, index, 1, x, side, custom, PlayerFourPosition.rearguard, standName);
                break;
            case PlayerRole.right_center_back:
                m_player = new RightCenterBack(playerID, team, CommonPlayerStates.TeamPlay<RightCenterBack>.GetInstance(), this, role, index, 1, x, side, custom, PlayerFourPosition.rearguard, standName);
                break;
            case PlayerRole.center_back:
                m_player = new CenterBack(playerID, team, CommonPlayerStates.TeamPlay<CenterBack>.GetInstance(), this, role, index, 1, x, side, custom, PlayerFourPosition.rearguard, standName);
                break;
            case PlayerRole.left_defending_midfielder:
                m_player = new LeftDefendingMidfielder(playerID, team, CommonPlayerStates.TeamPlay<LeftDefendingMidfielder>.GetInstance(), this, role, index, 2, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.defending_midfielder:
                m_player = new DefendingMidfielder(playerID, team, CommonPlayerStates.TeamPlay<DefendingMidfielder>.GetInstance(), this, role, index, 2, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.right_defending_midfielder:
                m_player = new RightDefendingMidfielder(playerID, team, CommonPlayerStates.TeamPlay<RightDefendingMidfielder>.GetInstance(), this, role, index, 2, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.left_midfielder:
                m_player = new LeftMidfielder(playerID, team, CommonPlayerStates.TeamPlay<LeftMidfielder>.GetInstance(), this, role, index, 3, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.right_midfielder:
                m_player = new RightMidfielder(playerID, team, CommonPlayerStates.TeamPlay<RightMidfielder>.GetInstance(), this, role, index, 3, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.midfielder:
                m_player = new Midfielder(playerID, team, CommonPlayerStates.TeamPlay<Midfielder>.GetInstance(), this, role, index, 3, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.left_center_midfielder:
                m_player = new LeftCenterMidfielder(playerID, team, CommonPlayerStates.TeamPlay<LeftCenterMidfielder>.GetInstance(), this, role, index, 3, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.right_center_midfielder:
                m_player = new RightCenterMidfielder(playerID, team, CommonPlayerStates.TeamPlay<RightCenterMidfielder>.GetInstance(), this, role, index, 3, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            // Wide attacking midfielders reuse the centre midfielder classes but pass 4 where
            // those classes otherwise get 3.
            case PlayerRole.left_attacking_midfielder:
                m_player = new LeftCenterMidfielder(playerID, team, CommonPlayerStates.TeamPlay<LeftCenterMidfielder>.GetInstance(), this, role, index, 4, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.right_attacking_midfielder:
                m_player = new RightCenterMidfielder(playerID, team, CommonPlayerStates.TeamPlay<RightCenterMidfielder>.GetInstance(), this, role, index, 4, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.attacking_midfielder:
                m_player = new AttackingMidfielder(playerID, team, CommonPlayerStates.TeamPlay<AttackingMidfielder>.GetInstance(), this, role, index, 4, x, side, custom, PlayerFourPosition.halfback, standName);
                break;
            case PlayerRole.left_winger:
                m_player = new LeftWinger(playerID, team, CommonPlayerStates.TeamPlay<LeftWinger>.GetInstance(), this, role, index, 4, x, side, custom, PlayerFourPosition.forward, standName);
                break;
            case PlayerRole.right_winger:
                m_player = new RightWinger(playerID, team, CommonPlayerStates.TeamPlay<RightWinger>.GetInstance(), this, role, index, 4, x, side, custom, PlayerFourPosition.forward, standName);
                break;
            case PlayerRole.left_center_winger:
                m_player = new LeftCenterForward(playerID, team, CommonPlayerStates.TeamPlay<LeftCenterForward>.GetInstance(), this, role, index, 5, x, side, custom, PlayerFourPosition.forward, standName);
                break;
            case PlayerRole.right_center_winger:
                m_player = new RightCenterForward(playerID, team, CommonPlayerStates.TeamPlay<RightCenterForward>.GetInstance(), this, role, index, 5, x, side, custom, PlayerFourPosition.forward, standName);
                break;
            // Any role not listed above, including an enum value added later, is built as a
            // CenterForward.
            default:
                m_player = new CenterForward(playerID, team, CommonPlayerStates.TeamPlay<CenterForward>.GetInstance(), this, role, index, 5, x, side, custom, PlayerFourPosition.forward, standName);
                break;
        }

        // The sub state machine needs the finished role object, so it is created only after the
        // switch.
        m_player.m_dMyPlayerBaseData.m_pSubMathchine = new StateMachine<MyPlayerBase>(m_player);
        // After the base stand position is computed, its x is copied to xSrcBaseStandPos to keep
        // the starting x.
        m_player.ResetXBaseAndZBaseStandPos(false);
        m_player.m_dMyPlayerBaseData.m_pStandPositionParameter.xSrcBaseStandPos = m_player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos;
        // zSrcLineIndex must be a valid index into the team's line lists. Each call adds the
        // player again, so calling InitPlayer twice lists him twice.
        team.m_dSoccerTeamData.m_pLinesPeople[m_player.m_dMyPlayerBaseData.m_pStandPositionParameter.zSrcLineIndex].Add(m_player);

        // The capacity belongs to the role object, so PlayerData can be built only after m_player
        // exists.
        PlayerCapacity capacity = m_player.m_dMyPlayerBaseData.m_pPlayerCapacity;
        m_dPlayerData = new PlayerData();
        m_dPlayerData.steering = new MySteeringBehaviors(capacity, this);
        m_dPlayerData.m_pRotatePara = new PlayerRotatePara(0f, 0f, 0f);
        m_dPlayerData.m_pRunPara = new PlayerRunPara(run_mode.Idle, Vector3.zero, 0f, Vector3.zero);
        m_dPlayerData.m_pShootRegulator = new TimeRegulatorAfterFirst(1f);
        // The run time controller gets the role's limits on running at top speed and on recovering
        // from it.
        m_dPlayerData.m_pTimeController = new RunTimeController(this, capacity.MaxSpeedRunTime, capacity.MaxSpeedResumeTime, capacity.MaxSpeedIdleResumeSpeed);
        m_dPlayerData.m_pMoveParameter = new PlayerMoveControlParameter();
        m_dPlayerData.m_pPlayerMoveMachine = new SimpleStateMachine<Player>(this);
        // This call comes last because it reads the steering and run parameters created just
        // above. It starts the player idle with a zero target.
        SetCurrentRunMode(run_mode.Idle, Vector3.zero);

        text3D.text = standName;
    }

    /// <summary>One logic step: the role decides, then the body moves.</summary>
    public void MyUpdate()
    {
        // The role runs first, so a run mode it sets this step already drives this step's
        // movement.
        m_player.Update();

        // Movement uses the fixed logic step, not the frame time.
        float dt = SoccerPitchData.updateTime;
        Vector3 pos = Pos();
        MySteeringBehaviors steering = m_dPlayerData.steering;
        // The stored velocity is the default; AppointVel, and any mode not handled below, keeps it
        // unchanged.
        Vector3 velocity = m_dPlayerData.m_pRunPara.m_vVelocity;
        bool faceMove = true;
        switch (m_dPlayerData.m_pRunPara.currentRunMode)
        {
            // ArriveTowardsBall reaches the same Arrive target, but it faces the ball instead of
            // its motion.
            case run_mode.Arrive:
                velocity = steering.DoArriveWork(pos);
                break;
            case run_mode.ArriveTowardsBall:
                velocity = steering.DoArriveWork(pos);
                faceMove = false;
                SetRotationToBall();
                break;
            case run_mode.Seek:
            // PathFollowing moves exactly as Seek, toward the target that SetCurrentRunMode gave
            // it.
            case run_mode.PathFollowing:
                velocity = steering.DoSeekWork(pos);
                break;
            case run_mode.PursuitBall:
                velocity = steering.DoPursuitBallWork(pos);
                break;
            case run_mode.Walk:
                velocity = steering.DoWalkWork(pos);
                break;
            // RockControl and Dribble steer from the time step instead of the position.
            case run_mode.RockControl:
                velocity = steering.DoRockControlWork(dt);
                break;
            case run_mode.Dribble:
                velocity = steering.DoDribbleWork(dt);
                break;
            case run_mode.Idle:
                velocity = steering.DoIdleWork();
                break;
            case run_mode.IdleTowardsBall:
                velocity = steering.DoIdleWork();
                faceMove = false;
                SetRotationToBall();
                break;
            // The velocity set by SetVelocity is kept, and so is the heading.
            case run_mode.AppointVel:
                faceMove = false;
                break;
        }
        // Dropping y keeps the body on the ground; (3, 1, 4) becomes (3, 0, 4), a speed of 5.
        velocity.y = 0f;
        // Both stores get the same velocity, so the next steering step starts from what was really
        // used.
        m_dPlayerData.m_pRunPara.SetVelocty(velocity);
        steering.m_dMySteeringBehaviorsData.m_dCurrentVelocity = velocity;
        // A plain Euler step: at speed 5 and a step of 0.02 the player moves 0.1 this update.
        transform.position = pos + velocity * dt;
        // A squared speed of 0.01 means a speed of 0.1. Slower motion keeps the last heading, so
        // small velocities do not make the body spin.
        if (faceMove && velocity.sqrMagnitude > 0.01f)
        {
            // Atan2(x, z) gives the yaw: velocity (1, 0, 0) gives 90 and (0, 0, -1) gives 180.
            SetRotation(Mathf.Atan2(velocity.x, velocity.z) * Mathf.Rad2Deg);
        }

        // The run time controller advances every step, whatever the run mode.
        m_dPlayerData.m_pTimeController.UpdateTime(dt);
        // In AppointVel no run animation is started here.
        if (m_dPlayerData.m_pRunPara.currentRunMode != run_mode.AppointVel)
        {
            animationCtrl.PlayRun(m_dPlayerData.m_pRunPara.m_dCurrentSpeed);
        }
    }

    /// <summary>
    /// Chooses how the player moves. target is where to go for Arrive, Seek, Walk and
    /// PathFollowing; the other modes take their target from the ball, the stick or a set
    /// velocity.
    /// </summary>
    public void SetCurrentRunMode(run_mode mode, Vector3 target)
    {
        // Arrive and Dribble edit the data's own parameter objects in place. Seek, Pursuit, Walk
        // and RockControl get new objects through param.
        MySteeringBehaviorsData data = m_dPlayerData.steering.m_dMySteeringBehaviorsData;
        object param = null;
        switch (mode)
        {
            case run_mode.Arrive:
            case run_mode.ArriveTowardsBall:
                // ArriveTowardsBall writes the same Arrive target as Arrive.
                data.runModePara_Arrive.target = target;
                break;
            case run_mode.Seek:
            case run_mode.PathFollowing:
                RunModePara_Seek seek = new RunModePara_Seek();
                seek.myself = m_player;
                seek.target = target;
                param = seek;
                break;
            // PursuitBall ignores target and chases the pitch's ball.
            case run_mode.PursuitBall:
                RunModePara_Pursuit pursuit = new RunModePara_Pursuit();
                pursuit.ball = SoccerPitch.GetInstance().Ball();
                param = pursuit;
                break;
            case run_mode.Walk:
                RunModePara_Walk walk = new RunModePara_Walk();
                walk.target = target;
                param = walk;
                break;
            // RockControl also ignores target; it steers by this player and his team.
            case run_mode.RockControl:
                RunModePara_RockControl rock = new RunModePara_RockControl();
                rock.player = this;
                rock.myTeam = m_player.Team();
                param = rock;
                break;
            // Dribble only sets the player, so param stays null.
            case run_mode.Dribble:
                data.runModePara_Dribble.player = this;
                break;
        }
        // The destination is stored for every mode, even those that ignore it.
        m_dPlayerData.m_pRunPara.SetRunMode(mode);
        m_dPlayerData.m_pRunPara.SetDestination(target);
        // The steering knows only the base modes: ArriveTowardsBall maps to Arrive, PathFollowing
        // maps to Seek, and every other mode passes through unchanged.
        run_mode steeringMode = mode == run_mode.ArriveTowardsBall ? run_mode.Arrive : (mode == run_mode.PathFollowing ? run_mode.Seek : mode);
        // param is null for Arrive, Dribble, Idle, IdleTowardsBall and AppointVel. The current
        // velocity goes along with it.
        m_dPlayerData.steering.SetRunModePara(steeringMode, param, m_dPlayerData.m_pRunPara.m_vVelocity);
    }

    /// <summary>Sets the velocity kept in the AppointVel run mode.</summary>
    public void SetVelocity(Vector3 velocity)
    {
        // Both velocity stores are set. Only AppointVel keeps this value through MyUpdate; the
        // other modes overwrite it on the next step.
        m_dPlayerData.m_pRunPara.SetVelocty(velocity);
        m_dPlayerData.steering.m_dMySteeringBehaviorsData.m_dCurrentVelocity = velocity;
    }

    public float GetCurrentSpeed()
    {
        // This reads the speed kept in the run parameters, the same value MyUpdate passes to
        // PlayRun.
        return m_dPlayerData.m_pRunPara.m_dCurrentSpeed;
    }

    public Vector3 Pos()
    {
        return transform.position;
    }

    public Vector3 Heading()
    {
        // The facing comes from the body's yaw, not from the velocity.
        return RockHeading(Angle());
    }

    /// <summary>The body's yaw in degrees.</summary>
    public float Angle()
    {
        return transform.rotation.eulerAngles.y;
    }

    /// <summary>The direction the stick points to.</summary>
    public Vector3 RockHeading()
    {
        // rockPara is static on PlayerData, so all players read the same stick angle.
        return RockHeading(PlayerData.rockPara.angle);
    }

    /// <summary>The direction of a yaw in degrees.</summary>
    public Vector3 RockHeading(float angle)
    {
        // Rotating +z about y: a yaw of 0 gives (0, 0, 1) and a yaw of 90 gives (1, 0, 0).
        return Quaternion.Euler(0f, angle, 0f) * Vector3.forward;
    }

    public void SetRotation(float angle)
    {
        // Only yaw is set, so pitch and roll are always cleared.
        transform.rotation = Quaternion.Euler(0f, angle, 0f);
    }

    public void SetRotationToBall()
    {
        Vector3 toBall = SoccerBall.Pos() - Pos();
        // Only a ball farther than 0.01 on the ground plane turns the player. With the ball at his
        // feet Atan2(0, 0) would return 0 and snap him to +z.
        if (toBall.x * toBall.x + toBall.z * toBall.z > 0.0001f)
        {
            SetRotation(Mathf.Atan2(toBall.x, toBall.z) * Mathf.Rad2Deg);
        }
    }

    /// <summary>The ball on the ground plane, from this player.</summary>
    private Vector3 ToBall()
    {
        Vector3 toBall = SoccerBall.Pos() - Pos();
        // Height is dropped so the squared thresholds below measure distance on the ground.
        toBall.y = 0f;
        return toBall;
    }

    /// <summary>The ball is low and near enough to pass.</summary>
    public bool CanPassBall()
    {
        // The ball passes the height test only below passBallHigh. Squared distances skip a square
        // root: a reach of 2 must be set as canPassBallSqr = 4.
        return SoccerBall.Pos().y < ParamLoader.passBallHigh && ToBall().sqrMagnitude <= ParamLoader.canPassBallSqr;
    }

    /// <summary>The ball is in front of the player, between the near and far reach of a kick.</summary>
    public bool IsReadyToKick()
    {
        Vector3 toBall = ToBall();
        // A positive dot product keeps the ball in the front half-plane; a ball exactly beside the
        // player gives 0 and fails.
        return Vector3.Dot(toBall, Heading()) > 0f
            && toBall.sqrMagnitude >= ParamLoader.canKickDribbleBallMinSqr
            && toBall.sqrMagnitude <= ParamLoader.canKickDribbleBallMaxSqr;
    }

    /// <summary>The ball is low and within reach of a tackle.</summary>
    public bool CanStealball()
    {
        // The height test is the same as for a pass, but the reach is canControlBallSqr.
        return SoccerBall.Pos().y < ParamLoader.passBallHigh && ToBall().sqrMagnitude <= ParamLoader.canControlBallSqr;
    }

    /// <summary>Kicks the ball; the player's team is the last to touch it.</summary>
    public void HitBall(Vector3 velocity)
    {
        // The kick comes first, then the team that touched the ball last and the time of the kick
        // are stored for later checks.
        SoccerPitch.GetInstance().Ball().Kick(velocity);
        SoccerPitchData.lastTouchTheSoccerTeam = m_player.Team().Color();
        lastKickTime = SoccerPitchData.LogicTime;
    }
}
