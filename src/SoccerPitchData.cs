/*
 * Holds one snapshot of a soccer match: references to the ball, teams, referees, goals and areas,
 * referee timers, replay positions, and the pitch state kept in static fields. The copy
 * constructor builds a replay or rewind point. Object references are shared with the source, while
 * the timers, the foul parameters and the game clock are rebuilt from the source's objects. The
 * static fields are not copied from the source. Instead, the values they hold at that moment are
 * saved into private fields. ResumeStateAndStaticData later writes those saved values back.
 */
using UnityEngine;

public class SoccerPitchData
{
    public InputEntity inputEntity = null;
    public MyControlPlayer m_pControlledPlayer = null;  //玩家控制的 球员
    public SoccerPitchEntity pitchEntity = null;
    public SoccerBall m_pBall = null;
    public SoccerTeam m_pRedTeam = null;                     //red_team                                            
    public SoccerTeam m_pBlueTeam = null;                    //blue_team

    public Player m_pLeftTopJudger = null;              //左上角的 judger
    public Player m_pRightDownJuder = null;             //右下角的 judger
    public Player m_pMainJuder;                //主 judger

    public Goal m_pLeftGoal = null;               //左边的 门
    public Region m_pLeftBigExclusionArea = null;       //左边的 禁区
    public Region m_pLeftSmallExclusionArea = null;        //左边的 小禁区

    public Goal m_pRightGoal = null;          
    public Region m_pRightBigExclusionArea = null;          //右边的 禁区
    public Region m_pRightSmallExclusionArea = null;      //右边的 小禁区
    
    public Region m_pPlayingArea = null;                //场地

    public SoccerTeam m_pServeTeam = null;                                                                                               
    public team_color m_pCurrentControlTeam;          // 默认 玩家控制的球队

    public GoalScoresController m_pScoreController = null;           //比分 控制器  

    // 自己的 时间控制 系统
    public float executionTime = 0;                          //当前 game 的 执行时间
    public int loops = 0;
    
    public Vector3 ballPos = Vector3.zero;
    /// <summary>
    /// Static fields are shared by every instance, so one assignment changes them for all
    /// snapshots. The copy constructor saves them and ResumeStateAndStaticData restores them.
    /// </summary>
    static public team_color soccerServeTeam;
    static public team_color lastTouchTheSoccerTeam;
    public Player currentControlPlayer = null;
    static public pitch_state pitchPreviousState;
    static public pitch_state pitchCurrentState;

    //+++++++++++++++++++++++++++++++++++++++          for Replay          +++++++++++++++++++++++++++++++++++++++++++
    public Vector3 leftTopJudgerPos = Vector3.zero;
    public Vector3 rightDownJuderPos = Vector3.zero;
    public Vector3 MainJuderPos = Vector3.zero;

    public Vector3 ballPosLinear = Vector3.zero;
    /// <summary>
    /// Both arrays always have 11 slots per instance. The copy constructor fills indexes 0 to 10.
    /// </summary>
    public Vector3[] blueTeamPlayersPos = new Vector3[11];
    public Vector3[] redTeamPlayersPos = new Vector3[11];
    //+++++++++++++++++++++++++++++++++++++++++          end         +++++++++++++++++++++++++++++++++++++++++++++++++
    static public int Max_Frame_Skip=3;
    static public float LogicTime = 0.0f;
    /// <summary>
    /// The private _NotStatic fields are written only by the copy constructor and read only by
    /// ResumeStateAndStaticData. On an instance from the parameterless constructor they keep their
    /// initial values. Resuming such an instance sets LogicTime and LogicAddTime to 0,
    /// soccerServePos to zero, and the enums to their default value.
    /// </summary>
    private float LogicTime_NotStatic;

    
    static public float LogicAddTime = 0.0f;
    private float LogicAddTime_NotStatic;
    
    /// <summary>
    /// The static initializer runs once, when the type is initialised. The parameterless
    /// constructor reads ParamLoader.FrameUpdateTime again.
    /// </summary>
    static public float updateTime = ParamLoader.FrameUpdateTime;
    private float updateTime_NotStatic = ParamLoader.FrameUpdateTime;
                                         
    public TimeRegulatorUpdate timeRegulatorForWhistle;    // 所有的 判罚 情景 是否 使用 裁判员吹哨啊 ？？？  
    static public Vector3 soccerServePos = Vector3.zero;
    private Vector3 soccerServePos_NotStatic = Vector3.zero;
    private team_color soccerServeTeam_NotStatic;
    private team_color lastTouchTheSoccerTeam_NotStatic;
    private pitch_state pitchCurrentState_NotStatic;
    private pitch_state pitchPreviousState_NotStatic;

    //-----增加 几个 裁判员的 时间控制系统 
    public FlexibleTimeController AttackLine1Reg;
    public FlexibleTimeController AttackLine2Reg;
    public FlexibleTimeController AttackLine3Reg;
    public FlexibleTimeController AttackLine4Reg;
    public FlexibleTimeController AttackLine5Reg;

    public FlexibleTimeController DefendLine1Reg;
    public FlexibleTimeController DefendLine2Reg;
    public FlexibleTimeController DefendLine3Reg;
    public FlexibleTimeController DefendLine4Reg;
    public FlexibleTimeController DefendLine5Reg;


    public BlewWhistleState currentBlewWhistleState;
    public FlexibleTimeController BlewWhistleTimeRegualator;

    public GameFoulPara m_dFoulParameter;

    public GameTimeController gameTimeControl;

    public bool HasShowGamePauseAds = false;


    /// <summary>
    /// This resets the shared static timing fields, not just this object's fields, so it affects
    /// every existing snapshot.
    /// </summary>
    public SoccerPitchData()
    {        
        LogicTime = 0;
        LogicAddTime = 0;
        updateTime = ParamLoader.FrameUpdateTime;
    }
    /// <summary>
    /// Fields such as HasShowGamePauseAds are not assigned here, so in the copy they keep their
    /// initial values.
    /// </summary>
    public SoccerPitchData(SoccerPitchData copy)
    {
        // These assignments copy references, so the copy and the source point to the same entity
        // objects.
        this.inputEntity = copy.inputEntity;
        this.m_pControlledPlayer = copy.m_pControlledPlayer;
        this.pitchEntity = copy.pitchEntity;
        this.m_pBall = copy.m_pBall;
        this.m_pRedTeam = copy.m_pRedTeam;
        this.m_pBlueTeam = copy.m_pBlueTeam;
        this.m_pLeftTopJudger = copy.m_pLeftTopJudger;
        this.m_pRightDownJuder = copy.m_pRightDownJuder;
        this.m_pMainJuder = copy.m_pMainJuder;
        this.m_pLeftGoal = copy.m_pLeftGoal;
        this.m_pLeftBigExclusionArea = copy.m_pLeftBigExclusionArea;
        this.m_pLeftSmallExclusionArea = copy.m_pLeftSmallExclusionArea;
        this.m_pRightGoal = copy.m_pRightGoal;

        this.m_pRightBigExclusionArea = copy.m_pRightBigExclusionArea;
        this.m_pRightSmallExclusionArea = copy.m_pRightSmallExclusionArea;
        this.m_pPlayingArea = copy.m_pPlayingArea;

        this.m_pServeTeam = copy.m_pServeTeam;
        this.m_pCurrentControlTeam = copy.m_pCurrentControlTeam;

        this.m_pScoreController = copy.m_pScoreController;
        this.executionTime = copy.executionTime;
        this.loops = copy.loops;

        this.ballPos = copy.ballPos;

        this.currentControlPlayer = copy.currentControlPlayer;

        this.leftTopJudgerPos = copy.leftTopJudgerPos;
        this.rightDownJuderPos = copy.rightDownJuderPos;
        this.MainJuderPos = copy.MainJuderPos;

        this.ballPosLinear = copy.ballPosLinear;
        
        
        currentBlewWhistleState = copy.currentBlewWhistleState;
        // A null timer stays null. Otherwise the copy gets its own new FlexibleTimeController
        // built from the source's controller instead of sharing the reference. The same pattern
        // follows for every controller below.
        if (copy.BlewWhistleTimeRegualator == null)
            BlewWhistleTimeRegualator = null;
        else
            this.BlewWhistleTimeRegualator = new FlexibleTimeController(copy.BlewWhistleTimeRegualator);

        if (copy.AttackLine1Reg == null)
            this.AttackLine1Reg = null;
        else
            this.AttackLine1Reg = new FlexibleTimeController(copy.AttackLine1Reg);

        if (copy.timeRegulatorForWhistle == null)
            this.timeRegulatorForWhistle = null;
        else
            this.timeRegulatorForWhistle = new TimeRegulatorUpdate(copy.timeRegulatorForWhistle);

        if (copy.AttackLine2Reg == null)
            this.AttackLine2Reg = null;
        else
            this.AttackLine2Reg = new FlexibleTimeController(copy.AttackLine2Reg);

        if (copy.AttackLine3Reg == null)
            this.AttackLine3Reg = null;
        else
            this.AttackLine3Reg = new FlexibleTimeController(copy.AttackLine3Reg);

        if (copy.AttackLine4Reg == null)
            this.AttackLine4Reg = null;
        else
            this.AttackLine4Reg = new FlexibleTimeController(copy.AttackLine4Reg);

        if (copy.AttackLine5Reg == null)
            this.AttackLine5Reg = null;
        else
            this.AttackLine5Reg = new FlexibleTimeController(copy.AttackLine5Reg);



        if (copy.DefendLine1Reg == null)
            this.DefendLine1Reg = null;
        else
            this.DefendLine1Reg = new FlexibleTimeController(copy.DefendLine1Reg);


        if (copy.DefendLine2Reg == null)
            this.DefendLine2Reg = null;
        else
            this.DefendLine2Reg = new FlexibleTimeController(copy.DefendLine2Reg);


        if (copy.DefendLine3Reg == null)
            this.DefendLine3Reg = null;
        else
            this.DefendLine3Reg = new FlexibleTimeController(copy.DefendLine3Reg);


        if (copy.DefendLine4Reg == null)
            this.DefendLine4Reg = null;
        else
            this.DefendLine4Reg = new FlexibleTimeController(copy.DefendLine4Reg);


        if (copy.DefendLine5Reg == null)
            this.DefendLine5Reg = null;
        else
            this.DefendLine5Reg = new FlexibleTimeController(copy.DefendLine5Reg);



        // Vector3 is a struct, so each position is copied by value into this instance's own array.
        // A source array with fewer than 11 entries would throw IndexOutOfRangeException.
        for (int i = 0; i < 11; i++)
        {
            this.blueTeamPlayersPos[i] = copy.blueTeamPlayersPos[i];
            this.redTeamPlayersPos[i] = copy.redTeamPlayersPos[i];
        }

        // There is no null check here, unlike for the timers. The source value goes straight to
        // the GameFoulPara constructor.
        this.m_dFoulParameter = new GameFoulPara(copy.m_dFoulParameter);

        // This reads the current statics, not the source object, so the snapshot records the
        // shared state as it is when the copy is made. For example, if LogicTime is 12.5 now and
        // later rises to 20, resuming this copy sets it back to 12.5.
        LogicTime_NotStatic = LogicTime;
        LogicAddTime_NotStatic = LogicAddTime;
        updateTime_NotStatic = updateTime;
        soccerServePos_NotStatic = soccerServePos;       
        soccerServeTeam_NotStatic = soccerServeTeam;        
        lastTouchTheSoccerTeam_NotStatic = lastTouchTheSoccerTeam;        
        pitchCurrentState_NotStatic = pitchCurrentState;       
        pitchPreviousState_NotStatic = pitchPreviousState;

        // The game clock is also rebuilt from the source's controller, with no null check.
        this.gameTimeControl = new GameTimeController(copy.gameTimeControl);
      
    }

    /// <summary>
    /// This writes the eight values saved by the copy constructor back into the shared statics,
    /// overwriting them for every instance. Max_Frame_Skip and the instance fields are left
    /// unchanged.
    /// </summary>
    public void ResumeStateAndStaticData()
    {
        LogicTime = LogicTime_NotStatic;
        LogicAddTime = LogicAddTime_NotStatic;
        updateTime = updateTime_NotStatic;
        soccerServePos = soccerServePos_NotStatic;
        soccerServeTeam = soccerServeTeam_NotStatic;
        lastTouchTheSoccerTeam = lastTouchTheSoccerTeam_NotStatic;
        pitchCurrentState = pitchCurrentState_NotStatic;
        pitchPreviousState = pitchPreviousState_NotStatic;
    }
}
