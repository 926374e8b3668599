/*
 * Holds the named animation clips of a soccer match and the timing and ball-position figures for
 * many of them, all as static data with no methods. AnimationName maps each clip to a string.
 * AnimationPara takes each clip's frame count at 30 frames per second, divides it by the clip's
 * play speed where one is applied, and gets a total duration in seconds. It then splits that
 * duration at key frames into "reach" and "over/after" spans, or into move, turn and
 * next-animation marks, each paired with a fixed Vector3 ball offset. Every derived field reads
 * fields declared above it, so the order of declarations matters.
 */
using UnityEngine;

/// <summary>
/// Every member is a const string, so its value is copied into each use at compile time; a changed
/// value only reaches code that is rebuilt with it.
/// </summary>
public class AnimationName
{
    public const string IDLE = "idle";
    public const string QiPao = "QiPao";
    public const string RUN = "run";

    public const string QuickRun = "QuickRun";
    public const string WALK = "walk";

    public const string Run_MoveLeft = "Run_MoveLeft";
    public const string Run_MoveRight = "Run_MoveRight";
    public const string Run_Walk2 = "Run_Walk2";

    public const string Run_Idle_TipToe = "Run_Idle_TipToe";
    public const string Run_Idle_MoveLeftAndRight = "Run_Idle_MoveLeftAndRight";
    public const string Run_Idle_Backhand = "Run_Idle_Backhand";

    public const string SlidingBall = "SlidingBall";
    public const string Steal_slidingDropDown = "Steal_slidingDropDown";
    public const string Steal_BeStealDropDown = "Steal_BeStealDropDown";

    public const string JieWaiQiu = "JieWaiQiu";
    public const string JieWaiQiuWait = "JieWaiQiuWait";
    public const string PassBall = "PassBall";

    public const string ZhongChangKaiQiu = "ZhongChangKaiQiu";

    public const string CornerBall_L = "CornerBall_L";
    public const string CornerBall_R = "CornerBall_R";

    public const string Dribble_TurnLeft = "Dribble_TurnLeft";
    public const string Dribble_TurnRight = "Dribble_TurnRight";
    public const string Dribble_TurnBack = "Dribble_TurnBack";
    public const string Dribble_StopBall = "Dribble_StopBall";

    public const string Shoot_Idle = "Shoot_Idle";
    public const string Shoot_Running = "Shoot_Running";

    public const string TouQiuFace = "TouQiuFace";
    public const string TouQiuLeft = "TouQiuLeft";
    public const string TouQiuRight = "TouQiuRight";

    public const string StopBallLow = "StopBallLow";
    public const string StopBallHigh = "StopBallHigh";
    public const string StopBallChest = "StopBallChest";

    public const string GK_Idle = "GK_Idle";

    public const string GK_MoveLeft = "GK_MoveLeft";
    public const string GK_MoveRight = "GK_MoveRight";
    public const string GK_MoveForward = "GK_MoveForward";
    public const string GK_MoveBack = "GK_MoveBack";

    public const string GK_FacingPickUpLowBall = "GK_FacingPickUpLowBall";
    public const string GK_FacingPickUpMiddleBall = "GK_FacingPickUpMiddleBall";
    public const string GK_FacingPickUpHighBall = "GK_FacingPickUpHighBall";
    public const string GK_FacingPushHighBall = "GK_FacingPushHighBall";
    public const string GK_FacingCatchingBall = "GK_FacingCatchingBall";

    public const string GK_PushLeftDownBall = "GK_PushLeftDownBall";
    public const string GK_PushLeftUpBall = "GK_PushLeftUpBall";
    public const string GK_PushRightDownBall = "GK_PushRightDownBall";
    public const string GK_PushRightUpBall = "GK_PushRightUpBall";
    public const string GK_HungBallRunning = "GK_HungBallRunning";
    public const string GK_HungBallIdle = "GK_HungBallIdle";
    public const string GK_ThrowBallHigh = "GK_ThrowBallHigh";
    public const string GK_ThrowBallLow = "GK_ThrowBallLow";
    public const string GK_ThrowBallKick = "GK_ThrowBallKick";
    /// <summary>
    /// The value "GoalBallServe" does not match the identifier, and any string comparison or lookup
    /// sees only the value.
    /// </summary>
    public const string GK_GoalBallServeKick = "GoalBallServe";


    public const string LookLeftFront = "LookLeftFront";
    public const string LookLeftBack = "LookLeftBack";
    public const string LookRightFront = "LookRightFront";
    public const string LookRightBack = "LookRightBack";
    public const string LookLeftBackHead = "LookLeftBackHead";
    public const string LookRightBackHead = "LookRightBackHead";

    public const string Referee_CornerBallR = "Referee_CornerBallR";
    public const string Referee_EdgeBallR = "Referee_EdgeBallR";
    public const string Referee_EdgeBallL = "Referee_EdgeBallL";
    public const string Referee_TakeCard = "Referee_TakeCard";
    public const string Referee_Offside = "Referee_Offside";

    public const string Foul_Foul1 = "Foul_Foul1";
    public const string Foul_Foul2 = "Foul_Foul2";
}

/// <summary>
/// Static fields are initialised once, in declaration order, before first use; a field that read
/// one declared below it would see 0 instead. Changing a speed field at runtime does not recompute
/// the durations already derived from it. The public constructor creates an object with no state of
/// its own.
/// </summary>
public class AnimationPara
{
    public AnimationPara() { }

    /// <summary>
    /// Speed scales playback: the clip's 65 frames at 30 fps divided by 1.5 give 65 / 45 ≈ 1.444 s
    /// for SlidingSumTime.
    /// </summary>
    public static float SlidingSpeed = 1.5f;

    public static float SlidingSumTime = 65.0f / (30.0f * SlidingSpeed);
    /// <summary>
    /// Splitting at frame 29 of 65 keeps the ratio independent of speed: 1.444 * 29 / 65 = 29 / 45
    /// ≈ 0.644 s down, leaving ≈ 0.800 s up.
    /// </summary>
    public static float SlidingBallDownTime = SlidingSumTime * 29.0f / 65.0f;
    public static float SlidingBallUpTime = SlidingSumTime - SlidingBallDownTime;

    /// <summary>
    /// No speed factor is applied here, so this clip runs at 1x: 44 / 30 ≈ 1.467 s, split at frame
    /// 25 into ≈ 0.833 s and ≈ 0.633 s.
    /// </summary>
    public static float SlidingDropDownSumTime = 44.0f / 30.0f;
    public static float SlidingDropDownDownTime = SlidingDropDownSumTime * 25.0f / 44.0f;
    public static float SlidingDropDownUpTime = SlidingDropDownSumTime - SlidingDropDownDownTime;

    public static float BeStealedFropDownSpeed = 1f;
    /// <summary>
    /// With speed 1, the 19 frames last 19 / 30 ≈ 0.633 s.
    /// </summary>
    public static float BeStealedFropDownSumTime = 19.0f / (30.0f * BeStealedFropDownSpeed);

    public static float JieWaiQiuSumTime = 19.0f / 30.0f;

    /// <summary>
    /// Reach time is the share of the clip up to its key frame, 9 of 19: 0.633 * 9 / 19 = 0.3 s,
    /// leaving ≈ 0.333 s of over time.
    /// </summary>
    public static float JieWaiQiuReachTime = JieWaiQiuSumTime * 9.0f / 19.0f;
    public static float JieWaiQiuOverTime = JieWaiQiuSumTime - JieWaiQiuReachTime;

    /// <summary>
    /// Offsets are fixed Vector3 values; Vector3 is a struct, so each read gets a copy, but
    /// assigning the public static field changes it for every later reader.
    /// </summary>
    public static Vector3 JieWaiQiuBallPosOffset = new Vector3(-0.01054209f, 1.966112f, 0.1902332f);

    /// <summary>
    /// 17 frames at 1x last ≈ 0.567 s, with the key frame 7 at ≈ 0.233 s.
    /// </summary>
    public static float ZhongChangKaiQiuSumTime = 17.0f / 30.0f;
    public static float ZhongChangKaiQiuReachTime = ZhongChangKaiQiuSumTime * 7.0f / 17.0f;
    public static float ZhongChangKaiQiuOverTime = ZhongChangKaiQiuSumTime - ZhongChangKaiQiuReachTime;

    public static Vector3 ZhongChangKaiQiuBallOffset = new Vector3(-0.02229035f, 0.1f, 0.3377834f);

    public static float CornerBallLSumTime = 27.0f / 30.0f;
    /// <summary>
    /// 27 frames last 0.9 s, with the key frame 16 at ≈ 0.533 s, leaving ≈ 0.367 s.
    /// </summary>
    public static float CornerBallLReachTime = CornerBallLSumTime * 16.0f / 27.0f;
    public static float CornerBallLOverTime = CornerBallLSumTime - CornerBallLReachTime;

    public static Vector3 CornerBallLOffset = new Vector3(-0.1478772f, 0.1f, 0.7341864f);

    public static float CornerBallRSumTime = 27.0f / 30.0f;
    /// <summary>
    /// Both corner totals are 0.9 s, so this gives 0.9 * 11 / 27 ≈ 0.367 s, leaving ≈ 0.533 s.
    /// </summary>
    public static float CornerBallRReachTime = CornerBallLSumTime * 11.0f / 27.0f;
    public static float CornerBallROverTime = CornerBallRSumTime - CornerBallRReachTime;

    public static Vector3 CornerBallROffset = new Vector3(0.1766491f, 0.1f, 0.1766491f);

    /// <summary>
    /// 53 frames last ≈ 1.767 s; key frame 38 falls at ≈ 1.267 s, leaving 0.5 s.
    /// </summary>
    public static float GoalBallSumTime = 53.0f / 30.0f;
    public static float GoalBallReachTime = GoalBallSumTime * 38.0f / 53.0f;
    public static float GoalBallOverTime = GoalBallSumTime - GoalBallReachTime;

    public static Vector3 GoalBallOffset = new Vector3(0.1255871f, 0.1f, 0.5617581f);

    /// <summary>
    /// 35 frames last ≈ 1.167 s, with the key frame 19 at ≈ 0.633 s.
    /// </summary>
    public static float TouQiuFaceSumTime = 35.0f / 30.0f;
    public static float TouQiuFaceReachTime = TouQiuFaceSumTime * 19.0f / 35.0f;
    public static float TouQiuFaceOverTime = TouQiuFaceSumTime - TouQiuFaceReachTime;

    public static Vector3 TouQiuFaceBallOffset = new Vector3(0, 2.085645f, 0.2522047f);

    /// <summary>
    /// Left and right share 40 frames ≈ 1.333 s and the key frame 19 ≈ 0.633 s; only their offsets
    /// differ.
    /// </summary>
    public static float TouQiuLeftSumTime = 40.0f / 30.0f;
    public static float TouQiuLeftReachTime = TouQiuLeftSumTime * 19.0f / 40.0f;
    public static float TouQiuLeftOverTime = TouQiuLeftSumTime - TouQiuLeftReachTime;

    public static Vector3 TouQiuLeftBallOffset = new Vector3(-0.4570885f, 1.98193f, 0.1695142f);

    public static float TouQiuRightSumTime = 40.0f / 30.0f;
    public static float TouQiuRightReachTime = TouQiuRightSumTime * 19.0f / 40.0f;
    public static float TouQiuRightOverTime = TouQiuRightSumTime - TouQiuRightReachTime;

    public static Vector3 TouQiuRightBallOffset = new Vector3(0.2522986f, 2.133703f, 0.440385f);

    /// <summary>
    /// At speed 1.4, 19 frames last 19 / 42 ≈ 0.452 s; frame 9 falls at ≈ 0.214 s, leaving ≈ 0.238
    /// s.
    /// </summary>
    public static float StopBallLowSpeed = 1.4f;
    public static float StopBallLowSumTime = 19.0f / (30.0f * StopBallLowSpeed);
    public static float StopBallLowReachTime = StopBallLowSumTime * 9.0f / 19.0f;
    public static float StopBallLowOverTime = StopBallLowSumTime - StopBallLowReachTime;
    /// <summary>
    /// The continue mark is 5 of the 19 frames, ≈ 0.119 s at this speed, shorter than the reach
    /// time.
    /// </summary>
    public static float StopBallLowOverTimeContinuNextAnitionTime = StopBallLowSumTime * 5.0f / 19.0f;

    public static Vector3 StopBallLowBallOffset = new Vector3(-0.2181463f, 0.1f, 0.5968615f);

    public static float StopBallHighSpeed = 1.3f;
    /// <summary>
    /// At speed 1.3, 19 frames last 19 / 39 ≈ 0.487 s, with frame 9 at ≈ 0.231 s.
    /// </summary>
    public static float StopBallHighSumTime = 19.0f / (30.0f * StopBallHighSpeed);
    public static float StopBallHighReachTime = StopBallHighSumTime * 9.0f / 19.0f;
    public static float StopBallHighOverTime = StopBallHighSumTime - StopBallHighReachTime;
    public static float StopBallHighOverTimeContinuNextAnitionTime = StopBallHighSumTime * 5.0f / 54.0f;

    public static Vector3 StopBallHighBallOffset = new Vector3(-0.09033966f, 0.5528632f, 0.7878823f);
    /// <summary>
    /// A second offset is kept beside the first; its y of 0.1 is the value shared by most offsets
    /// in this class, while the first has y ≈ 0.553.
    /// </summary>
    public static Vector3 StopBallHighAfterBallOffset = new Vector3(-0.08044857f, 0.1f, 0.5191981f);

    public static float StopBallChestSpeed = 1.5f;
    /// <summary>
    /// At speed 1.5, 54 frames last 1.2 s; frame 25 falls at ≈ 0.556 s, and the continue mark,
    /// frame 19, falls at ≈ 0.422 s, before the reach time.
    /// </summary>
    public static float StopBallChestSumTime = 54.0f / (30.0f * StopBallChestSpeed);
    public static float StopBallChestReachTime = StopBallChestSumTime * 25.0f / 54.0f;
    public static float StopBallChestOverTime = StopBallChestSumTime - StopBallChestReachTime;
    public static float StopBallChestOverTimeContinuNextAnitionTime = StopBallChestSumTime * 19.0f / 54.0f;

    public static Vector3 StopBallChestBallOffset = new Vector3(-0.008836567f, 1.445676f, -0.004488036f);
    public static Vector3 StopBallChestAfterBallOffset = new Vector3(-0.008836567f, 0.1f, 0.4656599f);

    public static float DribbleTurnLeftPlaySpeed = 1.5f;
    /// <summary>
    /// At speed 1.5, 24 frames last ≈ 0.533 s. The marks are shares of that total: the move ends
    /// and the turn begins at frame 5 ≈ 0.111 s, the turn ends at frame 12 ≈ 0.267 s, and the
    /// next-animation mark is frame 22 ≈ 0.489 s.
    /// </summary>
    public static float DribbleTurnLeftSumTime = 24.0f / (30.0f * DribbleTurnLeftPlaySpeed);
    public static float DribbleTurnLeftReachTime = DribbleTurnLeftSumTime * 5.0f / 24.0f;

    /// <summary>
    /// A zero frame gives 0 s, so the move span opens with the clip.
    /// </summary>
    public static float DribbleTurnLeftMoveBeginTime = DribbleTurnLeftSumTime * 0.0f / 24.0f;
    public static float DribbleTurnLeftMoveEndTime = DribbleTurnLeftSumTime * 5.0f / 24.0f;

    public static float DribbleTurnLeftTurnBeginTime = DribbleTurnLeftSumTime * 5.0f / 24.0f;
    public static float DribbleTurnLeftTurnEndTime = DribbleTurnLeftSumTime * 12.0f / 24.0f;

    public static float DribbleTurnLeftBeginNextAnimationTime = DribbleTurnLeftSumTime * 22.0f / 24.0f;

    public static Vector3 DribbleTurnLeftBallOffset = new Vector3(-0.02992284f, 0.1f, 0.6111955f);

    public static float DribbleTurnRightPlaySpeed = 1.5f;
    /// <summary>
    /// This uses the same 24 frames and speed as the left turn, but the move ends at frame 9 = 0.2
    /// s, followed by a gap until the turn runs from frame 11 ≈ 0.244 s to frame 20 ≈ 0.444 s.
    /// </summary>
    public static float DribbleTurnRightSumTime = 24.0f / (30.0f * DribbleTurnRightPlaySpeed);
    public static float DribbleTurnRightReachTime = DribbleTurnRightSumTime * 9.0f / 24.0f;

    public static float DribbleTurnRightMoveBeginTime = DribbleTurnRightSumTime * 0.0f / 24.0f;
    public static float DribbleTurnRightMoveEndTime = DribbleTurnRightSumTime * 9.0f / 24.0f;

    public static float DribbleTurnRightTurnBeginTime = DribbleTurnRightSumTime * 11.0f / 24.0f;
    public static float DribbleTurnRightTurnEndTime = DribbleTurnRightSumTime * 20.0f / 24.0f;

    public static float DribbleTurnRightBeginNextAnimationTime = DribbleTurnRightSumTime * 22.0f / 24.0f;

    public static Vector3 DribbleTurnRightBallOffset = new Vector3(-0.08935237f, 0.1f, 0.5006815f);

    public static float DribbleTurnBackPlaySpeed = 1.6f;
    /// <summary>
    /// At speed 1.6, 34 frames last 34 / 48 ≈ 0.708 s. Frame 8 ≈ 0.167 s ends the move and starts
    /// the turn, and frame 30 = 0.625 s both ends the turn and sets the next-animation mark.
    /// </summary>
    public static float DribbleTurnBackSumTime = 34.0f / (30.0f * DribbleTurnBackPlaySpeed);
    public static float DribbleTurnBackReachTime = DribbleTurnBackSumTime * 8.0f / 34.0f;

    public static float DribbleTurnBackMoveBeginTime = DribbleTurnBackSumTime * 0.0f / 34.0f;
    public static float DribbleTurnBackMoveEndTime = DribbleTurnBackSumTime * 8.0f / 34.0f;

    public static float DribbleTurnBackTurnBeginTime = DribbleTurnBackSumTime * 8.0f / 34.0f;
    public static float DribbleTurnBackTurnEndTime = DribbleTurnBackSumTime * 30.0f / 34.0f;

    public static float DribbleTurnBackBeginNextAnimationTime = DribbleTurnBackSumTime * 30.0f / 34.0f;

    public static Vector3 DribbleTurnBackBallOffset = new Vector3(-0.0617252f, 0.1f, 0.624812f);

    public static float IdleShootPlaySpeed = 1.8f;
    /// <summary>
    /// At speed 1.8, those frames last 39 / 54 ≈ 0.722 s, and the key frame 17 falls at ≈ 0.315 s.
    /// </summary>
    public static float IdleShootSumTime = 39.0f / (30.0f * IdleShootPlaySpeed);//在idle动作里面输入射门，会有39帧的准备动作
    public static float IdleShootReachTime = IdleShootSumTime * 17.0f / 39.0f;

    public static float IdleShootMoveBeginTime = IdleShootSumTime * 0.0f / 39.0f;
    public static float IdleShootMoveEndTime = IdleShootSumTime * 14.0f / 39.0f;

    /// <summary>
    /// Move and turn share the same span, from 0 to frame 14 ≈ 0.259 s.
    /// </summary>
    public static float IdleShootTurnBeginTime = IdleShootSumTime * 0.0f / 39.0f;
    public static float IdleShootTurnEndTime = IdleShootSumTime * 14.0f / 39.0f;

    /// <summary>
    /// The factor 39 / 39 makes this mark equal to IdleShootSumTime itself.
    /// </summary>
    public static float IdleShootBeginNextAnimationTime = IdleShootSumTime * 39.0f / 39.0f;

    public static Vector3 IdleShootBallOffset = new Vector3(0.1801451f, 0.1f, 0.1801451f);

    public static float RunningShootPlaySpeed = 1.8f;
    /// <summary>
    /// At the same speed, 34 frames last ≈ 0.630 s. Key frame 10 falls at ≈ 0.185 s, move and turn
    /// both end at frame 8 ≈ 0.148 s, and the next-animation mark equals the total.
    /// </summary>
    public static float RunningShootSumTime = 34.0f / (30.0f * RunningShootPlaySpeed);
    public static float RunningShootReachTime = RunningShootSumTime * 10.0f / 34.0f;

    public static float RunningShootMoveBeginTime = RunningShootSumTime * 0.0f / 34.0f;
    public static float RunningShootMoveEndTime = RunningShootSumTime * 8.0f / 34.0f;

    public static float RunningShootTurnBeginTime = RunningShootSumTime * 0.0f / 34.0f;
    public static float RunningShootTurnEndTime = RunningShootSumTime * 8.0f / 34.0f;

    public static float RunningShootBeginNextAnimationTime = RunningShootSumTime * 34.0f / 34.0f;

    public static Vector3 RunningShootBallOffset = new Vector3(-0.01504529f, 0.1f, 0.6252706f);

    /// <summary>
    /// 14 frames at 1x last ≈ 0.467 s; frame 5 falls at ≈ 0.167 s, leaving 0.3 s.
    /// </summary>
    public static float DribbleStopBallSumTime = 14.0f / 30f;
    public static float DribbleStopBallReachTime = DribbleStopBallSumTime * 5.0f / 14.0f;
    public static float DribbleStopBallOverTime = DribbleStopBallSumTime - DribbleStopBallReachTime;

    public static Vector3 DribbleStopBallBallOffset = new Vector3(0.0002996922f, 0.1f, 0.5967183f);

    public static float GK_PushLeftUpSpeed = 1.5f;
    /// <summary>
    /// At speed 1.5, 49 frames last ≈ 1.089 s, with frame 19 at ≈ 0.422 s.
    /// </summary>
    public static float GK_PushLeftUpSumTime = 49.0f / (30.0f * GK_PushLeftUpSpeed);
    public static float GK_PushLeftUpReachTime = GK_PushLeftUpSumTime * 19.0f / 49.0f;
    public static float GK_PushLeftUpAfterTime = GK_PushLeftUpSumTime - GK_PushLeftUpReachTime;

    public static Vector3 GK_PushLeftUpBallOffset = new Vector3(-1.121858f, 1.328374f, -0.1953506f);

    public static float GK_PushRightUpSpeed = 1.5f;
    public static float GK_PushRightUpSumTime = 49.0f / 30.0f;
    public static float GK_PushRightUpReachTime = GK_PushRightUpSumTime * 9.0f / 50.0f;
    public static float GK_PushRightUpAfterTime = GK_PushRightUpSumTime - GK_PushRightUpReachTime;

    public static Vector3 GK_PushRightUpBallOffset = new Vector3(1.60669f, 1.152332f, 0.1797842f);

    public static float GK_PushLeftDownSpeed = 1.5f;
    public static float GK_PushLeftDownSumTime = 49.0f / 30.0f;
    public static float GK_PushLeftDownReachTime = GK_PushLeftDownSumTime * 19.0f / 50.0f;
    public static float GK_PushLeftDownAfterTime = GK_PushLeftDownSumTime - GK_PushLeftDownReachTime;

    public static Vector3 GK_PushLeftDownBallOffset = new Vector3(-1.541611f, 0.1616705f, 0.1875745f);

    public static float GK_PushRightDownSpeed = 1.5f;
    public static float GK_PushRightDownSumTime = 49.0f / 30.0f;
    public static float GK_PushRightDownReachTime = GK_PushRightDownSumTime * 9.0f / 50.0f;
    public static float GK_PushRightDownAfterTime = GK_PushRightDownSumTime - GK_PushRightDownReachTime;

    public static Vector3 GK_PushRightDownBallOffset = new Vector3(1.622205f, 0.09995113f, 0.167021f);

    public static float GK_FacingPickUpLowBallSpeed = 1.2f;
    /// <summary>
    /// At speed 1.2, 39 frames last ≈ 1.083 s, with frame 6 at ≈ 0.167 s.
    /// </summary>
    public static float GK_FacingPickUpLowBallSumTime = 39.0f / (30.0f * GK_FacingPickUpLowBallSpeed);
    public static float GK_FacingPickUpLowBallReachTime = GK_FacingPickUpLowBallSumTime * 6.0f / 39.0f;
    public static float GK_FacingPickUpLowBallAfterTime = GK_FacingPickUpLowBallSumTime - GK_FacingPickUpLowBallReachTime;

    public static Vector3 GK_FacingPickUpLowBallOffset = new Vector3(0.0f, 0.116608f, 0.5478967f);

    /// <summary>
    /// Both lengths are computed once from the offset: the squared length is ≈ 0.314 and the length
    /// ≈ 0.560. They stay fixed even if the offset field is later reassigned.
    /// </summary>
    public static float GK_FacingPickUpLowBallSqrDis = (GK_FacingPickUpLowBallOffset).sqrMagnitude;

    public static float GK_FacingPickUpLowBallDis = (GK_FacingPickUpLowBallOffset).magnitude;

    public static float GK_FacingPickUpMiddleBallSpeed = 1.3f;
    /// <summary>
    /// 19 frames at 1.3 last ≈ 0.487 s, with key frame 10 at ≈ 0.256 s.
    /// </summary>
    public static float GK_FacingPickUpMiddleBallSumTime = 19.0f / (30.0f * GK_FacingPickUpMiddleBallSpeed);
    public static float GK_FacingPickUpMiddleBallReachTime = GK_FacingPickUpMiddleBallSumTime * 10.0f / 19.0f;
    public static float GK_FacingPickUpMiddleBallAfterTime = GK_FacingPickUpMiddleBallSumTime - GK_FacingPickUpMiddleBallReachTime;

    public static Vector3 GK_FacingPickUpMiddleBallOffset = new Vector3(-0.04446056f, 0.8676139f, 0.2466552f);

    public static float GK_FacingPickUpHighBallSpeed = 1.2f;
    /// <summary>
    /// 24 frames at 1.2 last ≈ 0.667 s, with frame 10 at ≈ 0.278 s.
    /// </summary>
    public static float GK_FacingPickUpHighBallSumTime = 24.0f / (30.0f * GK_FacingPickUpHighBallSpeed);
    public static float GK_FacingPickUpHighBallReachTime = GK_FacingPickUpHighBallSumTime * 10.0f / 24.0f;
    public static float GK_FacingPickUpHighBallAfterTime = GK_FacingPickUpHighBallSumTime - GK_FacingPickUpHighBallReachTime;

    public static Vector3 GK_FacingPickUpHighBallOffset = new Vector3(0.02326768f, 1.968677f, 0.6511259f);

    public static float GK_FacingPushHighBallSpeed = 1.2f;
    public static float GK_FacingPushHighBallSumTime = 44.0f / 30.0f;
    public static float GK_FacingPushHighBallReachTime = GK_FacingPushHighBallSumTime * 3.0f / 44.0f;
    public static float GK_FacingPushHighBallAfterTime = GK_FacingPushHighBallSumTime - GK_FacingPushHighBallReachTime;

    public static Vector3 GK_FacingPushHighBallOffset = new Vector3(0.2218782f, 2.400391f, -0.09586594f);

    public static float GK_FacingCatchingBallSpeed = 1.5f;
    /// <summary>
    /// 34 frames at 1.5 last ≈ 0.756 s, with frame 9 at 0.2 s.
    /// </summary>
    public static float GK_FacingCatchingBallSumTime = 34.0f / (30.0f * GK_FacingCatchingBallSpeed);
    public static float GK_FacingCatchingBallReachTime = GK_FacingCatchingBallSumTime * 9.0f / 34.0f;
    public static float GK_FacingCatchingBallAfterTime = GK_FacingCatchingBallSumTime - GK_FacingCatchingBallReachTime;

    public static Vector3 GK_FacingCatchingBallOffset = new Vector3(-0.3904325f, 0.09995113f, 0.8435362f);

    /// <summary>
    /// The throw clips play at 1x. High is 19 frames ≈ 0.633 s, reached at frame 10 ≈ 0.333 s. Low
    /// is 29 frames ≈ 0.967 s, reached at frame 20 ≈ 0.667 s. The kick is 49 frames ≈ 1.633 s,
    /// reached at frame 15 = 0.5 s.
    /// </summary>
    public static float GK_ThrowBallHighSumTime = 19.0f / 30.0f;
    public static float GK_ThrowBallHighReachTime = GK_ThrowBallHighSumTime * 10.0f / 19.0f;
    public static float GK_ThrowBallHighAfterTime = GK_ThrowBallHighSumTime - GK_ThrowBallHighReachTime;

    public static Vector3 GK_ThrowBallHighOffset = new Vector3(0.4887628f, 2.029982f, 0.2500233f);

    public static float GK_ThrowBallLowSumTime = 29.0f / 30.0f;
    public static float GK_ThrowBallLowReachTime = GK_ThrowBallLowSumTime * 20.0f / 29.0f;
    public static float GK_ThrowBallLowAfterTime = GK_ThrowBallLowSumTime - GK_ThrowBallLowReachTime;

    public static Vector3 GK_ThrowBallLowOffset = new Vector3(0.7523788f, 0.6737227f, 0.6029344f);

    public static float GK_ThrowBallKickSumTime = 49.0f / 30.0f;
    public static float GK_ThrowBallKickReachTime = GK_ThrowBallKickSumTime * 15.0f / 49.0f;
    public static float GK_ThrowBallKickAfterTime = GK_ThrowBallKickSumTime - GK_ThrowBallKickReachTime;

    public static Vector3 GK_ThrowBallKickOffset = new Vector3(0.1672786f, 0.4825841f, 0.5019386f);

    /// <summary>
    /// The float literal 30.0f makes this a float division, about 1.633 s; 49 / 30 with two
    /// integers would give 1.
    /// </summary>
    public static float Referee_CornerBallRTime = 49 / 30.0f;

    public static float Referee_EdgeBallRTime = 49 / 30.0f;
    public static float Referee_EdgeBallLTime = 49 / 30.0f;

    public static float Referee_TakeCardTime = 29 / 30.0f;

    /// <summary>
    /// The two parts, 9 and 20 frames (0.3 s and ≈ 0.667 s), add up to the 29 frames in
    /// Referee_TakeCardTime.
    /// </summary>
    public static float Referee_TakeCardBeforeShowTime = 9 / 30.0f;
    public static float Referee_TakeCardAfterShowTime = 20 / 30.0f;

    public static float Referee_OffsideTime = 49 / 30.0f;

    /// <summary>
    /// Both foul clips last 49 frames, ≈ 1.633 s at 1x.
    /// </summary>
    public static float Foul_Foul1SumTime = 49 / 30.0f;

    public static float Foul_Foul2SumTime = 49 / 30.0f;

}
