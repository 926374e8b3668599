/*
 * Turns touch and on-screen control input into player commands. UI callers raise flags and store
 * values in the static InputPool through InputEntity's action methods; DealWithInputPool, run from
 * MyUpdate, reads those flags in a fixed order, drives the rock UI and the controlled player,
 * dispatches button messages and clears most flags. Update separately snapshots up to two raw
 * touches into InputTouch and ticks the entity's state machine. InputPoolSave and
 * InputEntityData's copy constructor capture this static and per-entity state so it can be written
 * back later, and AnylistTheTouch turns a recorded swipe trail into a penalty shot velocity with
 * spin.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class InputTouch
{

    /// <summary>
    /// Process-wide snapshot of the most recent frame with at least one touch; frames with no
    /// touches leave the previous values in place rather than resetting them.
    /// </summary>
    public static int touchCount = 0;

    public static TouchPhase touchPhase1;
    public static Vector3 touchPosition1;

    public static TouchPhase touchPhase2;
    public static Vector3 touchPosition2;

    /// <summary>
    /// Overwrites all five fields together; with one touch the caller passes Canceled and zero for
    /// the second slot, so touchPhase2 reads Canceled when only one finger was down.
    /// </summary>
    public static void SaveCurrentTouch(int _touchCount, TouchPhase _touchPhase1, Vector3 _touchPosition1, TouchPhase _touchPhase2, Vector3 _touchPosition2)
    {
        touchCount = _touchCount;

        touchPhase1=_touchPhase1;
        touchPosition1=_touchPosition1;

        touchPhase2=_touchPhase2;
        touchPosition2=_touchPosition2;
    }

}

/// <summary>
/// Static mailbox between UI callbacks and DealWithInputPool: each flag is set by the matching
/// InputEntity action method and consumed on the next pass, so several calls before that pass keep
/// only the last stored value.
/// </summary>
public class InputPool
{
    //所有的触屏效果放到一个Pool里
    public static bool hasTouched;

    public static bool isFirstTouchTheRock = false;
    public static Vector2 relativityPositionFirstTouchTheRock = Vector2.zero;

    public static bool isMoveTouchTheRock = false;
    public static Vector2 relativityPositionMoveTouchTheRock = Vector2.zero;

    public static bool isEndTouchTheRock = false;

    public static bool isButtonAClicked = false;
    public static float ButtonAClickedTime = 0f;

    public static bool isButtonAFirstTouched = false;

    public static bool isButtonAContinueTouched = false;
    public static float ButtonAClickedContinueTime = 0f;

    public static bool isButtonAFinishedTouched = false;

    public static bool isButtonBClicked = false;
}

/// <summary>
/// Instance copy of every InputPool field, taken at construction, so the static pool can be
/// restored later by ResumeInputPool.
/// </summary>
public class InputPoolSave
{
    public bool hasTouched;

    public bool isFirstTouchTheRock;
    public Vector2 relativityPositionFirstTouchTheRock = Vector2.zero;

    public bool isMoveTouchTheRock;
    public Vector2 relativityPositionMoveTouchTheRock = Vector2.zero;

    public bool isEndTouchTheRock;

    public bool isButtonAClicked;
    public float ButtonAClickedTime;

    public bool isButtonAFirstTouched;

    public bool isButtonAContinueTouched;
    public float ButtonAClickedContinueTime;

    public bool isButtonAFinishedTouched;

    public bool isButtonBClicked;

    public InputPoolSave()
    {
        hasTouched = InputPool.hasTouched;

        isFirstTouchTheRock = InputPool.isFirstTouchTheRock;
        relativityPositionFirstTouchTheRock = InputPool.relativityPositionFirstTouchTheRock;

        isMoveTouchTheRock = InputPool.isMoveTouchTheRock;
        relativityPositionMoveTouchTheRock = InputPool.relativityPositionMoveTouchTheRock;

        isEndTouchTheRock = InputPool.isEndTouchTheRock;

        isButtonAClicked = InputPool.isButtonAClicked;
        ButtonAClickedTime = InputPool.ButtonAClickedTime;

        isButtonAFirstTouched = InputPool.isButtonAFirstTouched;

        isButtonAContinueTouched = InputPool.isButtonAContinueTouched;
        ButtonAClickedContinueTime = InputPool.ButtonAClickedContinueTime;

        isButtonAFinishedTouched = InputPool.isButtonAFinishedTouched;

        isButtonBClicked = InputPool.isButtonBClicked;
    }

    /// <summary>
    /// Writes each saved field back into InputPool, undoing any flag changes made since this
    /// snapshot was taken.
    /// </summary>
    public void ResumeInputPool()
    {
        InputPool.hasTouched = hasTouched;

        InputPool.isFirstTouchTheRock = isFirstTouchTheRock;
        InputPool.relativityPositionFirstTouchTheRock = relativityPositionFirstTouchTheRock;

        InputPool.isMoveTouchTheRock = isMoveTouchTheRock;
        InputPool.relativityPositionMoveTouchTheRock = relativityPositionMoveTouchTheRock;

        InputPool.isEndTouchTheRock = isEndTouchTheRock;

        InputPool.isButtonAClicked = isButtonAClicked;
        InputPool.ButtonAClickedTime = ButtonAClickedTime;

        InputPool.isButtonAFirstTouched = isButtonAFirstTouched;

        InputPool.isButtonAContinueTouched = isButtonAContinueTouched;
        InputPool.ButtonAClickedContinueTime = ButtonAClickedContinueTime;

        InputPool.isButtonAFinishedTouched = isButtonAFinishedTouched;

        InputPool.isButtonBClicked = isButtonBClicked;
    }


}

/// <summary>
/// Per-entity input state kept apart from InputEntity so the copy constructor can snapshot it.
/// </summary>
public class InputEntityData
{

    //Input Touch
    public static InputTouch inputTouch;

    //Rock
    public bool isTouching;
    public Vector2 startPosition;
    public Vector2 currentPosition;
    public float samplingCurrentTime;

    //Ball
    public bool GamePenaltiesBegin;
    
    //Trail
    public List<Vector2> theTrailTouchList = new List<Vector2>();
    /// <summary>
    /// Parallel to theTrailTouchList; AnylistTheTouch reads the last entry as the swipe's total
    /// duration, so entries are treated as time elapsed since the first sample.
    /// </summary>
    public List<float> theTrailTimeList = new List<float>();

    //state
    public StateMachine<InputEntity> m_pStateMachine;
    public State<InputEntity> m_dCurrentState;

    //相关对象
    public SoccerBall ball;
    public MyControlPlayer controlPlayer;
    public InputEntityData()
    {
    }
    /// <summary>
    /// The trail lists are rebuilt element by element so later changes to either copy's lists do
    /// not affect the other; the state machine, ball and player are shared references, not
    /// duplicated.
    /// </summary>
    public InputEntityData(InputEntityData copy)
    {
        theTrailTouchList = new List<Vector2>();
        for (int i = 0; i < copy.theTrailTouchList.Count; i++)
        {
            theTrailTouchList.Add(copy.theTrailTouchList[i]);
        }

        theTrailTimeList = new List<float>();
        for (int i = 0; i < copy.theTrailTimeList.Count; i++)
        {
            theTrailTimeList.Add(copy.theTrailTimeList[i]);
        }

        m_pStateMachine = copy.m_pStateMachine;
        if (m_pStateMachine != null)
        {
            // Records the machine's current state at copy time, not the copied object's
            // m_dCurrentState, so the snapshot reflects the live machine.
            m_dCurrentState = m_pStateMachine.GetCurrentState();
        }

        isTouching = copy.isTouching;
        startPosition = copy.startPosition;
        currentPosition = copy.currentPosition;

        GamePenaltiesBegin = copy.GamePenaltiesBegin;
        samplingCurrentTime = copy.samplingCurrentTime;

        ball = copy.ball;
        controlPlayer = copy.controlPlayer;

    }

    /// <summary>
    /// Only the state machine's current state is restored, through SetCurrentState rather than
    /// ChangeState.
    /// </summary>
    public void ResumeStateAndStaticData()
    {
        if (m_pStateMachine != null)
        {
            m_pStateMachine.SetCurrentState(m_dCurrentState);
        }
        
    }

}

public class InputEntity:MyBaseGameEntity
{
    public InputEntityData m_dInputEntityData;

    //临时数据，不需要保存
    private Vector2 realDistance;
    private float angle;
    private bool rockOut;
    private bool rockSentive;

    /// <summary>
    /// Builds the data object, takes the ball from the pitch singleton, then sets current and
    /// previous state to startState with no global state. Enter is called last so the start state
    /// sees a fully set-up machine through GetFSM.
    /// </summary>
    public InputEntity(State<InputEntity> startState,MyControlPlayer _controlPlayer)
    {
        m_dInputEntityData = new InputEntityData();
        m_dInputEntityData.ball = SoccerPitch.GetInstance().Ball();
        m_dInputEntityData.controlPlayer = _controlPlayer;

        #region trail data init
        //无需保存data
        InputEntityData.inputTouch = new InputTouch();

        #endregion

        m_dInputEntityData.m_pStateMachine = new StateMachine<InputEntity>(this);
        m_dInputEntityData.m_pStateMachine.SetCurrentState(startState);
        m_dInputEntityData.m_pStateMachine.SetPreviousState(startState);
        m_dInputEntityData.m_pStateMachine.SetGlobalState(null);

        m_dInputEntityData.m_pStateMachine.GetCurrentState().Enter(this);

    }

    /// <summary>
    /// In TV mode both the touch snapshot and the state-machine tick are skipped.
    /// </summary>
    public void Update()
    {
        if (AndroidUnityInteract.IsTVModeGame)
        {
            return;
        }

        if (Input.touchCount > 0)
        {
            int d_TouchCount = Input.touchCount;
            // Any count above one is recorded as 2, and only the first two touches are kept.
            if (d_TouchCount == 1)
            {
                InputTouch.SaveCurrentTouch(1, Input.GetTouch(0).phase, Input.GetTouch(0).position, TouchPhase.Canceled, Vector2.zero);
            }
            else
            {
                InputTouch.SaveCurrentTouch(2, Input.GetTouch(0).phase, Input.GetTouch(0).position, Input.GetTouch(1).phase, Input.GetTouch(1).position);
            }
            
        }
        
        if (m_dInputEntityData.m_pStateMachine != null)
        {
            m_dInputEntityData.m_pStateMachine.Update();
        }

    }

    /// <summary>
    /// Runs the pooled-input pass; it is separate from Update, so callers decide when flags are
    /// consumed.
    /// </summary>
    public void MyUpdate()
    {
        DealWithInputPool();
    }

    #region GoalPenalty
    //射门
    public Vector3 AnylistTheTouch(float BiggestXZSpeed)
    {
        Vector3 d_Velocity = Vector3.zero;
        Vector3 d_BallPosition = Vector3.zero;
        Vector3 d_TargetPoint = Vector3.zero;

        // The serving team's side picks the ball spot and the goal-line z: left serves from the
        // right penalty spot toward +z, right from the left spot toward -z. Any other region
        // leaves both at zero.
        switch (SoccerPitch.GetInstance().m_dSoccerPitchData.m_pServeTeam.m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                d_BallPosition = GameRegion.penaltiesBallRightPitchPostion;
                d_TargetPoint = new Vector3(0f, 0f, GameRegion.rightGoalRightTop.z);
                break;
            case team_region.right:
                d_BallPosition = GameRegion.penaltiesBallLeftPitchPostion;
                d_TargetPoint = new Vector3(0f, 0f, -GameRegion.rightGoalRightTop.z);
                break;
        }

        // With one or no trail point, or a swipe shorter than TouchFingerMinActLength in actual
        // length, the shot goes to the goal's centre in x and y at the chosen z.
        if (m_dInputEntityData.theTrailTouchList.Count <= 1)
        {
            d_TargetPoint = new Vector3((GameRegion.rightGoalLeftBottom.x+GameRegion.rightGoalRightTop.x)/2f, (GameRegion.rightGoalLeftBottom.y+GameRegion.rightGoalRightTop.y)/2f, d_TargetPoint.z);
            d_Velocity = SoccerBall.GetMaxSpeedShootVelocity(d_BallPosition, d_TargetPoint, BiggestXZSpeed);
            return d_Velocity;
        }
        
        Vector2 startPosition = m_dInputEntityData.theTrailTouchList[0];
        Vector2 endPosition = m_dInputEntityData.theTrailTouchList[m_dInputEntityData.theTrailTouchList.Count-1];
        
        if (GlobalDefine.GetActualLength((startPosition - endPosition).magnitude) < GlobalDefine.TouchFingerMinActLength)
        {
            d_TargetPoint = new Vector3((GameRegion.rightGoalLeftBottom.x + GameRegion.rightGoalRightTop.x) / 2f, (GameRegion.rightGoalLeftBottom.y + GameRegion.rightGoalRightTop.y) / 2f, d_TargetPoint.z);
            d_Velocity = SoccerBall.GetMaxSpeedShootVelocity(d_BallPosition, d_TargetPoint, BiggestXZSpeed);
            return d_Velocity;
        }

        // Signed angle from straight up to the swipe, folded into -90..90 by mirroring: -120
        // becomes -60 and 150 becomes 30. Backward swipes therefore aim like their forward mirror.
        float _theAngle = VectorCal.GetTheAngleWithVector2Negative(new Vector2(0, 100), (endPosition - startPosition));
        if (_theAngle < -90f)
        {
            _theAngle = -180f - _theAngle;
        }
        else if (_theAngle > 90f)
        {
            _theAngle = 180f - _theAngle;
        }

        switch (SoccerPitch.GetInstance().m_dSoccerPitchData.m_pServeTeam.m_dSoccerTeamData.m_pTeamRegion)
        {
            case team_region.left:
                break;
            case team_region.right:
                // Negated for the right-side server so that the same swipe aims to the same side
                // of the goal from the shooter's view.
                _theAngle = -_theAngle;
                break;
        }

        if (_theAngle < 0f)
        {
            float _realFront = GameRegion.rightGoalLeftBottom.x;
            // Within 50 degrees the target follows a sine ratio reaching the post minus 0.8 at
            // -50: at -25, sin(-25)/sin(-50) is about 0.55 of that distance. Beyond 50 a linear
            // ratio takes over, equal to 1 at -50 and 90/130, about 0.69, at -90, so very wide
            // swipes pull back toward the centre.
            float _theDiss = _realFront - 0.8f;
            float _theFrontAngle = -50f;

            if (_theAngle > _theFrontAngle)
            {
                d_TargetPoint.x = Mathf.Sin(_theAngle * Mathf.Deg2Rad) / Mathf.Sin(_theFrontAngle * Mathf.Deg2Rad) * _theDiss;
            }
            else
            {
                d_TargetPoint.x = (180 + _theAngle) / (180 + _theFrontAngle) * _theDiss;
            }
        }
        else
        {
            float _realBack = GameRegion.rightGoalRightTop.x;
            // Mirror of the negative branch using the other post plus 0.8; both formulas give 1 at
            // 50 degrees, so the target is continuous there.
            float _theDiss = _realBack + 0.8f;
            float _theFrontAngle = 50f;

            if (_theAngle < _theFrontAngle)
            {
                d_TargetPoint.x = Mathf.Sin(_theAngle * Mathf.Deg2Rad) / Mathf.Sin(_theFrontAngle * Mathf.Deg2Rad) * _theDiss;
            }
            else
            {
                d_TargetPoint.x = (180 - _theAngle) / (180 - _theFrontAngle) * _theDiss;
            }
        }

		// The ball is placed on the spot before spin is added and before the velocity is computed.
		m_dInputEntityData.ball.SetPosition(d_BallPosition);

        // Finds the trail point farthest from the straight start-to-end chord; that bulge, in
        // actual length, sets the spin. The start point itself has distance 0, so the maximum is
        // never negative.
        float theMaxDis = -1f;
        float theDistance = 0f;
        Vector2 theMoreAngleTouch = Vector2.zero;
        for (int i = 0; i < m_dInputEntityData.theTrailTouchList.Count; i++)
        {
            theDistance = MathCal.GetPointToLineDisatnce(startPosition, endPosition, m_dInputEntityData.theTrailTouchList[i]);
            if (theDistance > theMaxDis)
            {
                theMaxDis = theDistance;
                theMoreAngleTouch = m_dInputEntityData.theTrailTouchList[i];
            }
        }
        theMaxDis = GlobalDefine.GetActualLength(theMaxDis);

        // Spin equals 4000 times the bulge; a straight swipe gives zero spin.
        float spinPerBulge = 4000;
        float lineA = endPosition.y - startPosition.y;
        float lineB = startPosition.x - endPosition.x;
        float lineC = endPosition.x * startPosition.y - startPosition.x * endPosition.y;
        // Sign of the chord's line equation at the farthest point picks the curl direction:
        // negative means left, zero or positive means right.
        float sideOfLine = lineA * theMoreAngleTouch.x + lineB * theMoreAngleTouch.y + lineC;
        if (sideOfLine < 0f)
        {
            m_dInputEntityData.ball.AddVDirRotation(spinPerBulge * theMaxDis, MagenvlisiType.MT_left);
        }
        else
        {
            m_dInputEntityData.ball.AddVDirRotation(spinPerBulge * theMaxDis, MagenvlisiType.MT_right);
        }


        float theTotalSecond = m_dInputEntityData.theTrailTimeList[m_dInputEntityData.theTrailTimeList.Count - 1];
        // Average swipe speed in actual length per second. A total time of 0 gives infinity under
        // float division, which lands in the random-height branch.
        float theAvgV = GlobalDefine.GetActualLength((startPosition - endPosition).magnitude) / theTotalSecond;

        float theBallMaxHeight = GameRegion.rightGoalRightTop.y - 0.2f;
        float theMinheight = 0.1f;
        // Height rises linearly from 0.1 toward the crossbar minus 0.2 as speed goes from 0 to 8;
        // at speed 4 it is halfway between the two.
        d_TargetPoint.y = Mathf.Clamp(theMinheight + theAvgV / 8f * (theBallMaxHeight - theMinheight), theMinheight, theBallMaxHeight);
        if (theAvgV >= 8f)
        {
            // At speed 8 or more the height is replaced by a random value between 2.69 and 2.8,
            // passing the current tick count to MyRange.
            d_TargetPoint.y = MyRange.GetRandomFloat((int)DateTime.Now.Ticks, 2.69f, 2.8f);
        }
        
        d_Velocity = SoccerBall.GetMaxSpeedShootVelocity(d_BallPosition, d_TargetPoint, BiggestXZSpeed);

        return d_Velocity;
    }
    #endregion

    #region Add ControlPlayer Action
    /// <summary>
    /// The position passed here is later overwritten by UI_DoubleTouch.RockStartPosition in
    /// DealWithInputPool.
    /// </summary>
    public void FirstTouchTheRock(Vector2 relativityPosition)
    {
        InputPool.isFirstTouchTheRock = true;
        InputPool.relativityPositionFirstTouchTheRock = relativityPosition;
    }

    public void MoveTouchTheRock(Vector2 relativityPosition)
    {
        InputPool.isMoveTouchTheRock = true;
        InputPool.relativityPositionMoveTouchTheRock = relativityPosition;
    }

    public void EndTouchTheRock()
    {
        InputPool.isEndTouchTheRock = true;
    }

    public void ButtonAClicked(float time)
    {
        InputPool.isButtonAClicked = true;
        InputPool.ButtonAClickedTime = time;
    }

    public void ButtonAFirstTouched()
    {
        InputPool.isButtonAFirstTouched = true;
    }

    /// <summary>
    /// Stays set across passes until ButtonAFinishedTouched, so the continue message repeats with
    /// the latest time.
    /// </summary>
    public void ButtonAContinueTouched(float TouchTime)
    {
        InputPool.isButtonAContinueTouched = true;
        InputPool.ButtonAClickedContinueTime = TouchTime;
    }

    public void ButtonAFinishedTouched()
    {
        InputPool.isButtonAFinishedTouched = true;
    }

    public void ButtonBClicked()
    {
        InputPool.isButtonBClicked = true;
    }

    #endregion

    /// <summary>
    /// Flags are handled in a fixed order (rock start, move, end, then buttons), so a start and an
    /// end raised in the same frame are both processed in one pass, leaving touching false.
    /// </summary>
    public void DealWithInputPool()
    {
        if (InputPool.isFirstTouchTheRock)
        {
            InputPool.relativityPositionFirstTouchTheRock = UI_DoubleTouch.RockStartPosition;

			m_dInputEntityData.isTouching = true;
			m_dInputEntityData.startPosition = InputPool.relativityPositionFirstTouchTheRock;
			m_dInputEntityData.currentPosition = InputPool.relativityPositionFirstTouchTheRock;
			
			UI_Manage.GetInstance().uiDoubleTouchCreator.SetRockStartPosition(InputPool.relativityPositionFirstTouchTheRock);

			m_dInputEntityData.controlPlayer.SetFirstTouchTheRock();

            InputPool.isFirstTouchTheRock = false;
        }


        // The move flag is not cleared here, so the last move position is resent on every pass
        // until the rock touch ends. Moves before a first touch are ignored.
        if (InputPool.isMoveTouchTheRock && m_dInputEntityData.isTouching)
        {
            m_dInputEntityData.currentPosition = InputPool.relativityPositionMoveTouchTheRock;
            realDistance = GlobalDefine.GetRealDistanceWidthNoChange(m_dInputEntityData.currentPosition - m_dInputEntityData.startPosition);
            angle = GlobalDefine.GetFingerRelativeAngle(m_dInputEntityData.currentPosition - m_dInputEntityData.startPosition);
            // rockOut and rockSentive compare squared distances with squared thresholds, which
            // avoids a square root.
            rockOut = (realDistance.sqrMagnitude) > GlobalDefine.rockButtonRadioWidthSqr;
            rockSentive = (realDistance.sqrMagnitude) > GlobalDefine.rockButtonRadioSensitiveSqr;
            
            UI_Manage.GetInstance().uiDoubleTouchCreator.SetRockPosition(InputPool.relativityPositionMoveTouchTheRock, realDistance, rockOut);

            m_dInputEntityData.controlPlayer.MoveTouchTheRock(angle, realDistance, rockOut, rockSentive);
        }

        // The end flag also clears the move flag, and both are cleared even when no touch was
        // active.
        if (InputPool.isEndTouchTheRock)
        {
            if (m_dInputEntityData.isTouching)
            {
                UI_Manage.GetInstance().uiDoubleTouchCreator.InitRockPosition();
                m_dInputEntityData.isTouching = false;
                m_dInputEntityData.controlPlayer.EndTouchTheRock();
            }
            InputPool.isEndTouchTheRock = false;
            InputPool.isMoveTouchTheRock = false;
        }

        if (InputPool.isButtonAFirstTouched)
        {
			MessageDispatcher.GetInstance().DispatchMsg(ID(), m_dInputEntityData.controlPlayer.ID(), MessageType.Msg_ButtonAFirstTouched);
			InputPool.isButtonAFirstTouched = false;
        }

        if (InputPool.isButtonAContinueTouched)
        {
			// Not cleared here; it is cleared only when the finished flag is handled below.
			MessageDispatcher.GetInstance().DispatchMsg(ID(), m_dInputEntityData.controlPlayer.ID(), MessageType.Msg_ButtonAContinuedTouched, InputPool.ButtonAClickedContinueTime);
			
        }
        
		// Clearing the continue flag here ends the repeated continue messages; a continue message
		// already went out earlier in this same pass.
		if (InputPool.isButtonAFinishedTouched)
        {
			MessageDispatcher.GetInstance().DispatchMsg(ID(), m_dInputEntityData.controlPlayer.ID(), MessageType.Msg_ButtonAEndedTouched);

            InputPool.isButtonAFinishedTouched = false;
            InputPool.isButtonAContinueTouched = false;
        }
        
		if (InputPool.isButtonAClicked)
        {
			MessageDispatcher.GetInstance().DispatchMsg(ID(), m_dInputEntityData.controlPlayer.ID(), MessageType.Msg_ClickedA, InputPool.ButtonAClickedTime);
			InputPool.isButtonAClicked = false;
        }

        if (InputPool.isButtonBClicked)
        {
			MessageDispatcher.GetInstance().DispatchMsg(ID(), m_dInputEntityData.controlPlayer.ID(), MessageType.Msg_ClickedB);
            InputPool.isButtonBClicked = false;
        }

    }

    /// <summary>
    /// Writes the static pool, so the value is shared by every InputEntity.
    /// </summary>
    public void SetTouched(bool touch)
    {
        InputPool.hasTouched = touch;
    }

    public bool GetTouched()
    {
        return InputPool.hasTouched;
    }

    public StateMachine<InputEntity> GetFSM()
    {
        return m_dInputEntityData.m_pStateMachine;
    }

    /// <summary>
    /// Uses ChangeState rather than SetCurrentState.
    /// </summary>
    public void ChangeStatesFSM(State<InputEntity> startState)
    {
        m_dInputEntityData.m_pStateMachine.ChangeState(startState);
    }

}
