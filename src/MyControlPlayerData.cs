using UnityEngine;

/// <summary>
/// The human's control: the footballer under control, the match overlay, and the working values
/// of the kick the human is taking (its animation timings, turn and move, and the ball's speed).
/// </summary>
public class MyControlPlayerData
{
    /// <summary>The footballer under the human's control; null when nobody is.</summary>
    public Player controlPlayer;
    public PlayingControlObject playingControl;
    public SoccerBall ball;
    public MyPlayerBase receiver;

    /// <summary>When the human last touched the stick or a button, in logic time.</summary>
    public float lastInputTime;

    public ShootStates currentShootStates = ShootStates.InitState;
    public ShootType shootType;
    public animation_type aniType;
    public ThreeStates moveState;
    public ThreeStates turnState;
    public bool hasKickBall;

    public float animationSumTime;
    public float animationReachKickTime;
    public float animationMoveBeginTime;
    public float animationMoveEndTime;
    public float animationTurnBeginTime;
    public float animationTurnEndTime;
    public float animationFinshTime;
    public float desAngle;
    public float endAngle;
    public float turnAngle;
    public float turnSpeed;

    public FlexibleTimeController animationSumTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationReachKickTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationMoveBeginTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationMoveEndTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationTurnBeginTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationTurnEndTimeReg = new FlexibleTimeController();
    public FlexibleTimeController animationFinshTimeRed = new FlexibleTimeController();

    public Vector3 ballOffset;
    public Vector3 ballTempPos;
    public Vector3 hitDir;
    public Vector3 moveSpeed;
    public Vector3 speed;
}
