/*
 * Holds one player's working data, which state machines read and write, and lets it be saved and
 * restored. The copy constructor makes a snapshot. Vectors and plain values are copied.
 * PlayerInfo, PlayerCustom, the stats, defend and dribble parameters and any non-null
 * FlexibleTimeController are rebuilt through their own copy constructors. MyPlayerBase, Transform
 * and state machine references are shared. It also captures the sub machine's current state and
 * has the source player save its main machine and state. ResumeStateAndStaticData later pushes
 * both back, so it needs m_pPlayer.m_player set, as after the copy constructor.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// Identity values for a player; the copy constructor copies all four fields, and the two strings
/// are shared, which .NET string immutability keeps from leaking edits between copies.
/// </summary>
public struct PlayerInfo
{
    public int playerID;
    public string playerName;
    public string playerStand;
    public int playerNumber; //球员号码

    public PlayerInfo(PlayerInfo copy)
    {
        playerID = copy.playerID;
        playerName = copy.playerName;
        playerStand = copy.playerStand;
        playerNumber = copy.playerNumber;
    }
}

/// <summary>
/// Per-player defending parameters; a new instance starts in DefendStates.ArriveToDestination with
/// no marked attacker and BestDefendDistance set to 10.
/// </summary>
public class PlayerDefendPara
{
    /// <summary>
    /// 防守状态
    /// </summary>
    public DefendStates defendState;
    /// <summary>
    /// 盯防的对象
    /// </summary>
    public MyPlayerBase MantomanAttacker;

    public float BestDefendDistance;

    public PlayerDefendPara()
    {
        defendState = DefendStates.ArriveToDestination;
        MantomanAttacker = null;
        BestDefendDistance = 10f;
    }

    /// <summary>
    /// Copies the three fields; MantomanAttacker still points at the same MyPlayerBase object, so
    /// both instances mark the same player.
    /// </summary>
    public PlayerDefendPara(PlayerDefendPara copy)
    {
        defendState = copy.defendState;
        MantomanAttacker = copy.MantomanAttacker;
        BestDefendDistance = copy.BestDefendDistance;
    }
}

//叫人接球必须的参数
public class PlayerDribblePara
{
    public MyPlayerBase Receiver;
    public DribbleStates CurrentDribbleState;
    
    /// <summary>
    /// CurrentDribbleState is not assigned here, so it keeps default(DribbleStates).
    /// </summary>
    public PlayerDribblePara()
    {
        Receiver = null;
    }

    /// <summary>
    /// Receiver is copied as a reference, so the copy names the same receiver object as the source.
    /// </summary>
    public PlayerDribblePara(PlayerDribblePara copy)
    {
        Receiver = copy.Receiver;
        CurrentDribbleState = copy.CurrentDribbleState;
    }
}

public class MyPlayerBaseData
{
    public PlayerRole m_PlayerRole;//球衣颜色决定?
    public Player m_pPlayer;
    public PlayerInfo m_PlayerInfo;
    public SoccerTeam m_pTeam;

    public PlayerProperty m_pPlayerProperty;     //守门员 和 后卫中的支援式后卫 和 前锋中的中场式前锋 不合?
    public PlayerCapacity m_pPlayerCapacity;               //能力分级系              统，暂时不处理，自在固定一种能力组合
    public PlayerCustom m_pPlayerCustom;                   //自定义球员                                   暂时不                           
    /// <summary>
    /// A struct held by value; the copy constructor still rebuilds it through
    /// AboutStandPositionParameter's copy constructor, which gives the same values.
    /// </summary>
    public AboutStandPositionParameter m_pStandPositionParameter;

    #region 上下文依赖环境
    //main FSM
    public StateMachine<MyPlayerBase> m_pSubMathchine;
    //sub  FSM
    public State<MyPlayerBase> m_dSubCurrentState;

    //for ball can be my player's property  in order to save and recover
    public object m_pStateMachine;
    /// <summary>
    /// m_pStateMachine and m_dCurrentState are filled through ref parameters of
    /// SaveCurrentStateAndMachine in the copy constructor; no other code in this class reads or
    /// writes them.
    /// </summary>
    public object m_dCurrentState;
    //for gk
    public GK_CurrentMoveState GK_CurrentState;
    //for isSoccerServer

    public bool isServer = false;
    public bool isServeReceiver = false;

    public PlayerDataStatistics m_dPlayerDataStatistics;
    public PlayerDefendPara m_dPlayerDefendPara;
    public PlayerDribblePara m_dPlayerDribblePara;

    public SoccerBall ball;
    public MyPlayerBase receiver;


    public Vector3 pathFollowingTarget = Vector3.zero;

    public Vector3 toTarget = Vector3.zero;
    public Vector3 shootTarget = Vector3.zero;
    public Vector3 shootSpeed = Vector3.zero;

    public Vector3 tempBallPos = Vector3.zero;
    public Vector3 standPos = Vector3.zero;

    public Vector3 endPos = Vector3.zero;
    public Vector3 ballOffset = Vector3.zero;

    public Transform HeadPoint = null; //球员头部位置
    public Transform tempFootTransform = null; //临时足部空间坐标系

    public Player MainReferee = null;
    public Player foulPlayer = null;
    public SoccerTeam FollowTeam;

    public Vector3 moveSpeed = Vector3.zero;
    public Vector3 decelerate = Vector3.zero;
    public Vector3 runVelocity = Vector3.zero;

    public Vector3 runOffset = Vector3.zero;
    public Vector3 ballReachPosition = Vector3.zero;
    public Vector3 runToDestination = Vector3.zero;
    public Vector3 AniOffset = Vector3.zero;

	/// <summary>
	/// Null until assigned elsewhere; the copy constructor keeps null as null and otherwise builds
	/// a new FlexibleTimeController from the source's timer.
	/// </summary>
	public FlexibleTimeController timeRegulatorCommonStates = null;
	public FlexibleTimeController updateTimeCommonState = null;


    public FlexibleTimeController animationSumTimeReg = null;
	public FlexibleTimeController animationReachKickTimeReg = null;
	public FlexibleTimeController animationMoveBeginTimeReg = null;
	public FlexibleTimeController animationMoveEndTimeReg = null;
	public FlexibleTimeController animationTurnBeginTimeReg = null;
	public FlexibleTimeController animationTurnEndTimeReg = null;
	public FlexibleTimeController animationFinshTimeRed = null;

	public Vector3 ballReachPos = Vector3.zero;				//低头顶球所需球位置  临时算法
	public Vector3 ballReachVel = Vector3.zero;				//低头顶球所需球速度  临时算法
	public TurnType turnType = TurnType.GameStart;

    #endregion

    #region state
    //--------- for common game corner dribbler state--------------
    public CommonGameCornerNotServeState gameCornerNotServeCurrentState = CommonGameCornerNotServeState.SPECIAL;


    //for serve dribble state machine  
    public DribbleTurnStates dribbleTurnCurrentState = DribbleTurnStates.InitState;
    public ThreeStates dribbleTurnMoveState = ThreeStates.BeginState;
    public ThreeStates dribbleTurnTurnState = ThreeStates.BeginState;

    //for serve general state machine
    public ServeState ServeStateCurrentState = ServeState.initServe;
    public animation_type aniType = animation_type.Run_idle;

    //for indirectFreeKick Player state machine
    public GameIndirectFreeKickStates indirectFreeKickCurrentState = GameIndirectFreeKickStates.InitState;

    //for middle serve 
    public MiddleServeState middleServeCurrentState = MiddleServeState.Wait;

   
    //for Shoot State Machine
    public ShootType shootType = ShootType.NONE;
    public ShootStates currentShootState = ShootStates.InitState;
    public UseWitchAnimation useWitchAnimation = UseWitchAnimation.NULL;

    //for receive ball state machine
    public ReceiveBallStates currentReceiveState = ReceiveBallStates.RunTodestination;
    public ReceiveBallStopBallStates currentStopBallState = ReceiveBallStopBallStates.Init;

    //for play drop down animation state
    public PlayDropDownAnimaition currentDropDownState = PlayDropDownAnimaition.InitState;

    //for sliding state
    public SlidingState slidingState = SlidingState.SlidingBefore;

    //for referee play animation
    public RefereePlayAniStates refereePlayAniStates = RefereePlayAniStates.Wait;

    //for catchBall
    public CatchBallCommonStates catchBallCommonStatesCurrentState = CatchBallCommonStates.initState;
    public WitchSide useWitchSide = WitchSide.left;

    //for push pick or lift ball
    public PickBallTypes pickBallType = PickBallTypes.PushRightDownBall;
    public UseWitchThrowBallAnimation useWitchThrowBallAnimation= UseWitchThrowBallAnimation.NONE;
    public ThrowBallStates currentThrowBallState = ThrowBallStates.ReactionTime;
    public GK_PushOrPickBallStates currentPushOrPickBallState = GK_PushOrPickBallStates.InitState;

    //for walk state machine
    public WalkState currentWalkState = WalkState.WalkToPosition1;

    //for defend
    public DefendedPlayerStandArea currentDefendedPlayerStandArea = DefendedPlayerStandArea.NUllSTATE;

    //for steal ball
    public StealBallStates currentStealStates= StealBallStates.InitState;
    public SlidingBallStates currentSlidingBallStates = SlidingBallStates.TouchNothing;

    //for player be stealed
    public BeStealState currentBeStealedState = BeStealState.InitState;
    #endregion

    #region parameter
    //time length
    public int gameDifficulty = 0;
    public float animationSumTime = 0;				//动作总耗时
    public float animationReachKickTime = 0;			//动作会影响时间，在动作总耗时中，到达踢球所耗时间		
    public float animationMoveBeginTime = 0;			//动作会影响时间，在动作总耗时中，PAHSE_1用时，一般用于带球移动开始的动作，与kMove_First_.。。配对使用
    public float animationMoveEndTime = 0;				//动作会影响时间，在动作总耗时中，PAHSE_7用时，一般用于带球移动结束的动作，与kMove_First_.。。配对使用
    public float animationTurnBeginTime = 0;
    public float animationTurnEndTime = 0;
    public float animationFinshTime = 0;
    public float moveTime = 0;
    public float waitTime = 0;

    //points
    public float turnSpeed = 0;
    public float turnAngle = 0;
    public float endAngle = 0;
    public float tempAngle = 0;
    public float ballReachTime = 0;

    //for pass parameter
    public float MaxXZoffset = 0;
    public float MinYoffset = 0;
    public float MaxYoffset = 0;

    public float runSpeed = 0;      //can not add
    public float distanceSqr = 0;

     ///for setpps
    public float oppDistanceSqr = 0;  // super

    //代表预估摔倒的时间,在此之前可以进行抢球
    public float ReachBallAniTime = 0;
    public float AfterBallAniTime = 0;

    public float runTime = 0;
    public bool CanReachPlayer = false;
    public float probability = 0;
    public bool hasKickBall = false;
    public bool isPlayingLeftAni = false;
    public bool CanReachHighest = false;
    public bool isLongPass = false;
    public bool hasCatchTheBall = false;
    public bool MustCanGetBall = false;

    //高度
    public float MaxHigh;
    public float MinHigh;

    //存档专用
    public float MaxWidth = 0;
    public float MaxWidthSqr=0;

    public float BestReceiveXZDis;
    public bool SlidingTouchedBall=false;
    public float CatchBallRangeSqr =0;

    public bool CanShoot =false;

    public PushBallType pushBallType = PushBallType.NotTouchBall;
    public bool PushLeft = false;
    #endregion

    #region for goalKeeper
    public bool GoalKeeperPress = false;
    #endregion

    public Vector3 ReceiveHeading;

    /// <summary>
    /// Leaves every field at its initializer or default, so m_pPlayer and m_pSubMathchine are
    /// unset; ResumeStateAndStaticData calls through m_pPlayer.m_player, which must be assigned
    /// first.
    /// </summary>
    public MyPlayerBaseData()
    {
    }

    /// <summary>
    /// Builds a snapshot of copy at this moment. The save call below dereferences
    /// copy.m_pPlayer.m_player, so copy and that chain must all be set or the constructor throws.
    /// </summary>
    public MyPlayerBaseData(MyPlayerBaseData copy)
    {
        #region basiec data
        m_PlayerRole = copy.m_PlayerRole;
        m_pPlayer = copy.m_pPlayer;
        m_PlayerInfo = new PlayerInfo(copy.m_PlayerInfo);
        m_pTeam = copy.m_pTeam;

        m_pPlayerProperty = copy.m_pPlayerProperty;
        m_pPlayerCapacity = copy.m_pPlayerCapacity;
        // A separate PlayerCustom is built through its copy constructor instead of assigning
        // copy's instance.
        m_pPlayerCustom = new PlayerCustom(copy.m_pPlayerCustom);
        m_pStandPositionParameter = new AboutStandPositionParameter(copy.m_pStandPositionParameter);
        #endregion

        #region 上下文依赖环境
        // The same machine object is shared with copy, not cloned; only its current state is
        // captured, which is why ResumeStateAndStaticData can rewind it with SetCurrentState.
        m_pSubMathchine = copy.m_pSubMathchine;

        // The state comes from the machine itself, not from copy.m_dSubCurrentState; without a
        // machine, m_dSubCurrentState keeps its default and ResumeStateAndStaticData skips it.
        if (m_pSubMathchine != null)
        {
            m_dSubCurrentState = copy.m_pSubMathchine.GetCurrentState();
        }
        // Passes the two object fields by ref so the source player can store its main machine and
        // current state in them for ReadCurrentStateAndMachine to use later.
        copy.m_pPlayer.m_player.SaveCurrentStateAndMachine(ref m_pStateMachine,ref m_dCurrentState);

        GK_CurrentState = copy.GK_CurrentState;

        isServer = copy.isServer;
        isServeReceiver = copy.isServeReceiver;

        // These three are rebuilt with no null check; the PlayerDefendPara and PlayerDribblePara
        // copy constructors read every field of their source, so a null m_dPlayerDefendPara or
        // m_dPlayerDribblePara on copy throws NullReferenceException here.
        m_dPlayerDataStatistics = new PlayerDataStatistics(copy.m_dPlayerDataStatistics);
        m_dPlayerDefendPara = new PlayerDefendPara(copy.m_dPlayerDefendPara);
        m_dPlayerDribblePara = new PlayerDribblePara(copy.m_dPlayerDribblePara);

        // receiver is a MyPlayerBase reference, so the snapshot points at the same live player as
        // the source.
        ball = copy.ball;
        receiver = copy.receiver;


        // Vector3 is a Unity value type, so each of these assignments copies the vector, and later
        // edits on either instance stay separate.
        pathFollowingTarget = copy.pathFollowingTarget;

        toTarget = copy.toTarget;
        shootTarget = copy.shootTarget;
        shootSpeed = copy.shootSpeed;

        tempBallPos = copy.tempBallPos;
        standPos = copy.standPos;

        endPos = copy.endPos;
        ballOffset = copy.ballOffset;


        // Transform is a Unity object reference, so HeadPoint and tempFootTransform point at the
        // same scene transforms as the source.
        HeadPoint = copy.HeadPoint; //球员头部位置
        tempFootTransform = copy.tempFootTransform; //临时足部空间坐标系

        MainReferee = copy.MainReferee;
        foulPlayer = copy.foulPlayer;
        FollowTeam = copy.FollowTeam;



        moveSpeed = copy.moveSpeed;
        decelerate = copy.decelerate;
        runVelocity = copy.runVelocity;

        runOffset = copy.runOffset;
        ballReachPosition = copy.ballReachPosition;
        runToDestination = copy.runToDestination;
        AniOffset = copy.AniOffset;

        // Each timer is copied only when present: null stays null, otherwise a new
        // FlexibleTimeController is built from the source, so the snapshot does not hold the live
        // timer object.
        if (copy.timeRegulatorCommonStates == null)
        {
            timeRegulatorCommonStates = null;
        }
        else
        {
            timeRegulatorCommonStates = new FlexibleTimeController(copy.timeRegulatorCommonStates);
        }

        if (copy.updateTimeCommonState == null)
        {
            updateTimeCommonState = null;
        }
        else
        {
            updateTimeCommonState = new FlexibleTimeController(copy.updateTimeCommonState);

        }


        // The same null-preserving pattern repeats for each of the seven animation timers below.
        if (copy.animationSumTimeReg == null)
        {
            animationSumTimeReg = null;
        }
        else
        {
            animationSumTimeReg = new FlexibleTimeController(copy.animationSumTimeReg);
        }

        if (copy.animationReachKickTimeReg == null)
        {
            animationReachKickTimeReg = null;
        }
        else
        {
            animationReachKickTimeReg = new FlexibleTimeController(copy.animationReachKickTimeReg);

        }

        if (copy.animationMoveBeginTimeReg == null)
        {
            animationMoveBeginTimeReg = null;
        }
        else
        {
            animationMoveBeginTimeReg = new FlexibleTimeController(copy.animationMoveBeginTimeReg);
        }

        if (copy.animationMoveEndTimeReg == null)
        {
            animationMoveEndTimeReg = null;
        }
        else
        {
            animationMoveEndTimeReg = new FlexibleTimeController(copy.animationMoveEndTimeReg);
        }


        if (copy.animationTurnBeginTimeReg == null)
        {
            animationTurnBeginTimeReg = null;
        }
        else
        {
            animationTurnBeginTimeReg = new FlexibleTimeController(copy.animationTurnBeginTimeReg);
        }


        if (copy.animationTurnEndTimeReg == null)
        {
            animationTurnEndTimeReg = null;
        }
        else
        {
            animationTurnEndTimeReg = new FlexibleTimeController(copy.animationTurnEndTimeReg);
        }

        if (copy.animationFinshTimeRed == null)
        {
            animationFinshTimeRed = null;
        }
        else
        {
            animationFinshTimeRed = new FlexibleTimeController(copy.animationFinshTimeRed);
        }


        ballReachPos = copy.ballReachPos;				//低头顶球所需球位置  临时算法
        ballReachVel = copy.ballReachVel;				//低头顶球所需球速度  临时算法
        turnType = copy.turnType;

        #endregion

        #region state
        // Plain assignments of each state machine's progress value, so the snapshot records which
        // step every sub-sequence had reached when it was taken.
        gameCornerNotServeCurrentState = copy.gameCornerNotServeCurrentState;

        //for serve dribble state machine
        dribbleTurnCurrentState = copy.dribbleTurnCurrentState;
        dribbleTurnMoveState = copy.dribbleTurnMoveState;
        dribbleTurnTurnState = copy.dribbleTurnTurnState;

        //for serve general state machine
        ServeStateCurrentState = copy.ServeStateCurrentState;
        aniType = copy.aniType;

        //for indirectFreeKick Player state machine
        indirectFreeKickCurrentState = copy.indirectFreeKickCurrentState;

        //for middle serve
        middleServeCurrentState = copy.middleServeCurrentState;

        shootType = copy.shootType;
        

        //for Shoot State Machine
        currentShootState = copy.currentShootState;
        useWitchAnimation = copy.useWitchAnimation;

        //for receive ball state machine
        currentReceiveState = copy.currentReceiveState;

        //for stop ball
        currentStopBallState = copy.currentStopBallState;

        //for play drop down animation state
        currentDropDownState = copy.currentDropDownState;

        //for sliding state
        slidingState = copy.slidingState;
        //for referee play animation
        refereePlayAniStates = copy.refereePlayAniStates;

        //for catchBall
        catchBallCommonStatesCurrentState = copy.catchBallCommonStatesCurrentState;

        useWitchSide= copy.useWitchSide;

        //for push pick or lift ball
        pushBallType = copy.pushBallType;
        pickBallType = copy.pickBallType;
        useWitchThrowBallAnimation= copy.useWitchThrowBallAnimation;
        currentThrowBallState = copy.currentThrowBallState;
        currentPushOrPickBallState = copy.currentPushOrPickBallState;

        //for walk state machine
        currentWalkState = copy.currentWalkState;

        //for defend
        currentDefendedPlayerStandArea = copy.currentDefendedPlayerStandArea;
        
        //for steal ball
        currentStealStates = copy.currentStealStates;
        currentSlidingBallStates = copy.currentSlidingBallStates;

        //for player be stealed
        currentBeStealedState = copy.currentBeStealedState;
        #endregion

        #region parameter
        //time length
        animationSumTime = copy.animationSumTime;
        // The timing, angle and pass values below are plain floats and flags, copied by value with
        // no checks on their ranges.
        animationReachKickTime=copy.animationReachKickTime;
        animationMoveBeginTime = copy.animationMoveBeginTime;
        animationMoveEndTime = copy.animationMoveEndTime;
        animationTurnBeginTime = copy.animationTurnBeginTime;
        animationTurnEndTime = copy.animationTurnEndTime;
        animationFinshTime = copy.animationFinshTime;
        moveTime = copy.moveTime;
        waitTime = copy.waitTime;

        //points
        turnSpeed = copy.turnSpeed;
        turnAngle = copy.turnAngle;
        endAngle = copy.endAngle;
        tempAngle = copy.tempAngle;
        ballReachTime = copy.ballReachTime;

        //for pass parameter
        MaxXZoffset = copy.MaxXZoffset;
        MinYoffset = copy.MinYoffset;
        MaxYoffset = copy.MaxYoffset;

        runSpeed = copy.runSpeed;      //can not add
        distanceSqr = copy.distanceSqr;

        ///for setpps
        oppDistanceSqr = copy.oppDistanceSqr;  // super

        //代表预估摔倒的时间,在此之前可以进行抢球
        ReachBallAniTime = copy.ReachBallAniTime;
        AfterBallAniTime = copy.AfterBallAniTime;

        runTime = copy.runTime;
        CanReachPlayer = copy.CanReachPlayer;

        gameDifficulty = copy.gameDifficulty;
        probability = copy.probability;
        hasKickBall = copy.hasKickBall;
        isPlayingLeftAni = copy.isPlayingLeftAni;
        CanReachHighest = copy.CanReachHighest;

        isLongPass = copy.isLongPass;

        hasCatchTheBall = copy.hasCatchTheBall;
        MustCanGetBall = copy.MustCanGetBall;              //禁止抢断            

        SlidingTouchedBall = copy.SlidingTouchedBall;

        CanShoot = copy.CanShoot;

        PushLeft = copy.PushLeft;

        //高度
        MaxHigh = copy.MaxHigh;
        MinHigh = copy.MinHigh;

        //存档专用
        MaxWidth = copy.MaxWidth;
        MaxWidthSqr = copy.MaxWidthSqr;           // 截球最大范围

        BestReceiveXZDis = copy.BestReceiveXZDis;

        CatchBallRangeSqr = copy.CatchBallRangeSqr; // 捡球范围

        //指定接球方向
        ReceiveHeading = copy.ReceiveHeading;
        #endregion

        #region for goalKeeper
        // GoalKeeperPress is the last assignment; every field declared on the class is carried
        // over by this constructor, either copied, shared or rebuilt.
        GoalKeeperPress = copy.GoalKeeperPress;
        #endregion
    }

    /// <summary>
    /// Rewinds the live machines to the states captured by the copy constructor: first the shared
    /// sub machine is set back to m_dSubCurrentState, then the player reads back its saved main
    /// machine and state. Example: if the sub machine moved from state A to B after the snapshot,
    /// calling this sets it to A again.
    /// </summary>
    public void ResumeStateAndStaticData()
    {
        // Skipped when there was no sub machine at copy time, matching the copy constructor, which
        // left m_dSubCurrentState unset in that case.
        if (m_pSubMathchine != null)
        {
            m_pSubMathchine.SetCurrentState(m_dSubCurrentState);
        }

        // Runs even when the sub machine is absent, and throws if m_pPlayer.m_player is not set,
        // as on an instance from the default constructor.
        m_pPlayer.m_player.ReadCurrentStateAndMachine();
    }
}
