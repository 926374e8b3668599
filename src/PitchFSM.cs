/*
 * Holds a soccer pitch's state machine and the sub-state values its states read, and drives them
 * each frame. SoccerPitchEntity builds the machine with a global pitch state, ticks it in Update
 * and forwards telegrams to it. SoccerPitchEntityData's copy constructor records the machine's
 * current state as a snapshot, and ResumeStateAndStaticData later puts the shared machine back
 * into that state.
 */
using UnityEngine;

/// <summary>
/// 新手引导的参数设定类
/// </summary>
public class TutorialParameter
{
    public bool HasTouchRock;
    public bool HasTouchPassButton;
    public bool HasTouchShootButton;
    public bool HasTouchSlidingButton;
    public bool HasTouchSwitchButton;
    public bool OppsHasReceiveBall;

    public FlexibleTimeController timeRegulator;

    /// <summary>
    /// Every tutorial flag starts false, so a new data object begins with no tutorial input
    /// recorded; timeRegulator is not assigned here and stays null.
    /// </summary>
    public TutorialParameter()
    {
        HasTouchRock = false;
        HasTouchPassButton = false;
        HasTouchShootButton = false;
        HasTouchSlidingButton = false;
        HasTouchSwitchButton = false;
        OppsHasReceiveBall = false;
    }
}
/// <summary>
/// 状态机缓存数据类
/// </summary>
public class SoccerPitchEntityData
{
    public StateMachine<SoccerPitchEntity> m_pStateMachine;
    public State<SoccerPitchEntity> m_dCurrentState;
    public SoccerPitch pitch;

    public ServeType currentServeType;
    public GameBallOutSubStates currentGameBallOutSubStates;
    public GameTutorialSubStates currentGameTutorialSubStates;

    public float showBackgroundTime;
    public bool hasGetGoal;
    public TutorialParameter tutorialParameter;

    public OffsideStates currentOffsideStates;
    public PitchStartState currentPitchStartState;

    public GameFouledStates currentGameFouledStates;
    public GamePenaltyShootoutStates currentGamePenaltyShootoutStates;

    public FlexibleTimeController CommonTimeRegulator;


    public SoccerPitchEntityData()
    {
        tutorialParameter = new TutorialParameter();
    }

    /// <summary>
    /// The snapshot shares the source's state machine and pitch, but stores the machine's live
    /// current state at copy time rather than the source's own m_dCurrentState field.
    /// </summary>
    public SoccerPitchEntityData(SoccerPitchEntityData copy)
    {
        m_pStateMachine = copy.m_pStateMachine;
        if (m_pStateMachine != null)
        {
            m_dCurrentState = copy.m_pStateMachine.GetCurrentState();
        }

        pitch = copy.pitch;
        currentServeType = copy.currentServeType;
        currentGameBallOutSubStates = copy.currentGameBallOutSubStates;
        currentGameTutorialSubStates = copy.currentGameTutorialSubStates;
        showBackgroundTime = copy.showBackgroundTime;
        hasGetGoal = copy.hasGetGoal;

        currentOffsideStates = copy.currentOffsideStates;
        currentPitchStartState = copy.currentPitchStartState;

        currentGameFouledStates = copy.currentGameFouledStates;
        currentGamePenaltyShootoutStates = copy.currentGamePenaltyShootoutStates;

        // A null timer stays null; otherwise the copy gets a new FlexibleTimeController built from
        // the source's, so it is a different object from the source's timer.
        if (copy.CommonTimeRegulator == null)
        {
            CommonTimeRegulator = null;
        }
        else
        {
            CommonTimeRegulator = new FlexibleTimeController(copy.CommonTimeRegulator);
        }

        // Tutorial flags are reset, not copied.
        tutorialParameter = new TutorialParameter();
    }

    /// <summary>
    /// Call only on a snapshot made by the copy constructor; with no machine, nothing happens.
    /// </summary>
    public void ResumeStateAndStaticData()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState(m_dCurrentState);
        }
    }
}

public class SoccerPitchEntity : MyBaseGameEntity
{
    public SoccerPitchEntityData m_dSoccerPitchEntityData;

    public SoccerPitchEntity(SoccerPitch _pitch)
    {
        m_dSoccerPitchEntityData = new SoccerPitchEntityData();
        m_dSoccerPitchEntityData.pitch = _pitch;
        m_dSoccerPitchEntityData.m_pStateMachine = new StateMachine<SoccerPitchEntity>(this);

        // The global state is set before any Update, so it runs on every tick.
        m_dSoccerPitchEntityData.m_pStateMachine.SetGlobalState(SoccerPitchStates.GlobalSoccerPitchState.GetInstance());

        m_dSoccerPitchEntityData.CommonTimeRegulator = new FlexibleTimeController();
    }

    public void Update()
    {
        if (m_dSoccerPitchEntityData.m_pStateMachine != null)
        {
            m_dSoccerPitchEntityData.m_pStateMachine.Update();
        }
    }

    /// <summary>
    /// The result is whatever the state machine's message handling returns.
    /// </summary>
    public override bool HandleMessage(Telegram msg)
    {
        return m_dSoccerPitchEntityData.m_pStateMachine.HandleMessage(msg);
    }

    public StateMachine<SoccerPitchEntity> GetFSM()
    {
        return m_dSoccerPitchEntityData.m_pStateMachine;
    }
}
