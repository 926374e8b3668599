/*
 * Central tuning table for the match simulation, covering distances, ball heights, angles,
 * goalkeeper reach and catch zones, goal-kick positions, obstacle avoidance and force weights.
 * Most distances come with a paired Sqr field holding the square. Some squares are written as
 * literals and others are computed from the field above during static initialization, so changing
 * a base value at run time leaves its square unchanged. The attack Z limits are read from
 * GameRegion when this class is first initialized.
 */
using UnityEngine;

public class ParamLoader
{
		/// <summary>
		/// These counts match the lengths of oppsAddForce (5) and myselfAddForce (3) at the end of
		/// the class, so change each count together with its array.
		/// </summary>
		public const int oppsAddForceLayers = 5;
		public const int MyselfAddForceLayers = 3;

		public static float FrameUpdateTime = 0.04f;
		public static float kickOffMinDis = 9.15f;
		/// <summary>
		/// 9.15 squared is 83.7225.
		/// </summary>
		public static float kickOffMinDisSqr = kickOffMinDis * kickOffMinDis;

		public static float AttackLeftL5ZLimit = -41.62567f;
		/// <summary>
		/// Copied from GameRegion's exclusion-area corners once, at type initialization, while the
		/// two L5 limits are the literal values -41.62567 and 41.62567.
		/// </summary>
		public static float AttackLeftL1ZLimit = GameRegion.rightBigExclusionAreaLeftBottom.z;
		public static float AttackRightL5ZLimit = 41.62567f;
		public static float AttackRightL1ZLimit = GameRegion.leftBigExclusionAreaRightTop.z;
		public static float AttackNormalDistance = 8f;
		public static float AttackForwardDisance = 4f;
		public static float AttackBackDisatance = 4f;

		public static float DefendNormalBetween = 6f;
		public static float DefendForwardBetween = 4f;
		public static float DefendBackBetween = 8f;
		public static float BestDefendDis = 5f;

		public static float controlPassAngle = 30f;
		public static float dribbleLeftOrRightAngle = 70f;
		public static float dribbleBackAngle = 130f;

		public static float arriveDisRadius = 0.25f;
		/// <summary>
		/// The square of 0.25 is 0.0625.
		/// </summary>
		public static float arriveDisRadiusSqr = arriveDisRadius * arriveDisRadius;
		public static float arriveUseDifferentAniSqr = 1f;
		public static float groundBounce = 0.3f;
		public static float pathFollowingArriveDis = 3.5f;
		public static float pathFollowingArriveDisSqr = pathFollowingArriveDis * pathFollowingArriveDis;

		/// <summary>
		/// These squares are literals: 16 is 4 squared, 4 is 2 squared, and 0.48999998 is 0.7
		/// squared as a float stores it.
		/// </summary>
		public static float stealBallPursuitBallSqr = 16f;
		public static float slidingBallMaxSqr = 4f;
		public static float slidingBallMinSqr = 0.48999998f;
		public static float slidingBallMaxHigh = 0.5f;
		/// <summary>
		/// 0.040000003 is 0.2 squared at float precision, and the same value reappears as the
		/// kick-dribble minimum below.
		/// </summary>
		public static float canNotStealBallDisSqr = 0.040000003f;
		public static float stealAngle = 40f;

		public static float stopBallHigh = 1.5f;
		public static float kickDribbleBallHigh = 0.4f;
		public static float passBallHigh = 0.5f;
		public static float shootBallHigh = 0.5f;
		public static float controlBallHigh = 0.5f;
		public static float stealBallHigh = 0.8f;

		/// <summary>
		/// 0.48999998 is 0.7 squared, 0.64000005 is 0.8 squared and 0.25 is 0.5 squared, so to set
		/// a radius r here store r*r: a radius of 2 becomes 4.
		/// </summary>
		public static float canStopBallSqr = 0.48999998f;
		public static float canPassBallSqr = 0.48999998f;
		public static float canKickDribbleBallMaxSqr = 0.48999998f;
		public static float canKickDribbleBallMinSqr = 0.040000003f;
		public static float canKickDribbleToTurnBallSqr = 0.25f;
		public static float canShootBallSqr = 0.48999998f;
		public static float canControlBallSqr = 0.64000005f;
		public static float canStealBallSqr = 0.64000005f;

		public static int NumAttemptsToFindValidStrike = 10;
		public static float shootSafeRadiuWithOpps = 0.7f;
		/// <summary>
		/// 16 is 4 squared and 0.25 is 0.5 squared.
		/// </summary>
		public static float chaseBallSpeedSqr = 16f;
		public static float controlBallDisSqr = 0.25f;

		public static float GK_FacingCatchingBallMyTeamRange = 2f;
		/// <summary>
		/// Each Sqr field below is computed from the field just above it, so each pair must keep
		/// this order: 2 gives 4, 2.3 gives 5.29 and 1.8 gives 3.24.
		/// </summary>
		public static float GK_FacingCatchingBallMyTeamRangeSqr = GK_FacingCatchingBallMyTeamRange * GK_FacingCatchingBallMyTeamRange;
		public static float GK_FacingCatchingBallOppTeamRange = 2f;
		public static float GK_FacingCatchingBallOppTeamRangeSqr = GK_FacingCatchingBallOppTeamRange * GK_FacingCatchingBallOppTeamRange;
		public static float GK_CanUsingPickPushMaxX = 6f;
		public static float GK_CanUsingPickPushMaxXSqr = GK_CanUsingPickPushMaxX * GK_CanUsingPickPushMaxX;
		public static float GK_CanUsingPickPushMaxY = 3.743997f;
		public static float GK_UsingMiddleMaxEdgeXZ = 0.8f;
		public static float GK_UsingMiddleMaxEdgeXZsqr = GK_UsingMiddleMaxEdgeXZ * GK_UsingMiddleMaxEdgeXZ;
		public static float GK_UsingPushLeftRightLowMaxEdgeXZ = 2.3f;
		public static float GK_UsingPushLeftRightLowMaxEdgeXZSqr = GK_UsingPushLeftRightLowMaxEdgeXZ * GK_UsingPushLeftRightLowMaxEdgeXZ;
		public static float GK_UsingPushLeftRightUpMaxEdgeXZ = 1.8f;
		public static float GK_UsingPushLeftRightUpMaxEdgeXZSqr = GK_UsingPushLeftRightUpMaxEdgeXZ * GK_UsingPushLeftRightUpMaxEdgeXZ;

		public static float GK_XZbestReceiveDisPickUpLowBall = 0f;
		public static float GK_XZbestReceiveDisPickUpMiddleBall = 0f;
		public static float GK_XZbestReceiveDisPickUpHighBall = 0f;
		public static float GK_XZbestReceiveDisPushHighBall = 0f;
		public static float GK_XZbestReceiveDisPushLeftDownBall = 1.4f;
		public static float GK_XZbestReceiveDisPushLeftUpBall = 1.4f;
		public static float GK_XZbestReceiveDisPushRightDownBall = 1.4f;
		public static float GK_XZbestReceiveDisPushRightUpBall = 1.4f;

		public static float GK_MiddleHighPushHighest = 2.7f;
		public static float GK_MiddleHighPushLowest = 2f;
		public static float GK_MiddleHighPickHighest = 2.4f;
		public static float GK_MiddleMidlePickHighest = 1.8f;
		public static float GK_MiddleLowPickHighest = 0.5f;
		public static float GK_EdgeUpAndDownEdge = 1.3f;
		public static float GK_EdgeDownEdgeHighest = 1.7f;
		public static float GK_EdgeUpEdgeHighest = 2.38f;
		public static float GK_EdgeUpEdgeLowest = 1f;
		public static float GK_LeftDownReachDis = 1.8f;
		public static float GK_LeftUpReachDis = 2.38f;
		public static float GK_RightDownReachDis = 1.8f;
		public static float GK_RightUpReachDis = 2.38f;

		public static float GK_PlayCatchBallYminOffset = -1f;
		public static float GK_PlayCatchBallYmaxOffset = 1f;
		public static float GK_PlayCatchBallXZOffset = 1.5f;
		/// <summary>
		/// 100 is 10 squared.
		/// </summary>
		public static float GK_UsingMiddleHighPushOrPickSpeedSqr = 100f;
		public static float GK_WithoutPlayersDefendDis = 3f;

		/// <summary>
		/// 9, 64 and 144 are the squares of 3, 8 and 12.
		/// </summary>
		public static float threatenDistanceSqr = 9f;
		public static float controlPlayerIsFarSqr = 64f;
		public static float controlPlayerRockingFarSqr = 144f;
		public static float playerNecessarySlidingBallSqr = 4f;

		/// <summary>
		/// 2.25 is 1.5 squared.
		/// </summary>
		public static float GK_FacingPickUpLowBallSqrDis = 2.25f;
		public static float Gk_WillFacingCatchedBallSqr = 4f;
		public static float GK_MustCanCatchBallSqr = 1f;
		public static float GK_FacingCatchedBallSqr = 2.25f;
		/// <summary>
		/// Takes the value of GK_FacingCatchedBallSqr once at initialization, which is 2.25, and
		/// does not follow later changes to that field.
		/// </summary>
		public static float GK_FacingCatchedBallWithBodySqr = GK_FacingCatchedBallSqr;
		public static float GK_MiddleHighPickWithHand = 1.5f;
		/// <summary>
		/// Every WithHand radius here is 1.5, giving 2.25, except middle-high push at 0.7, whose
		/// square is 0.49.
		/// </summary>
		public static float GK_MiddleHighPickWithHandSqr = GK_MiddleHighPickWithHand * GK_MiddleHighPickWithHand;
		public static float GK_MiddleHighPushWithHand = 0.7f;
		public static float GK_MiddleHighPushWithHandSqr = GK_MiddleHighPushWithHand * GK_MiddleHighPushWithHand;
		public static float GK_MiddleMiddlePickWithHand = 1.5f;
		public static float GK_MiddleMiddlePickWithHandSqr = GK_MiddleMiddlePickWithHand * GK_MiddleMiddlePickWithHand;
		public static float GK_MiddleLowPickWithHand = 1.5f;
		public static float GK_MiddleLowPickWithHandSqr = GK_MiddleLowPickWithHand * GK_MiddleLowPickWithHand;
		public static float GK_LeftLowWithHand = 1.5f;
		public static float GK_LeftLowWithHandSqr = GK_LeftLowWithHand * GK_LeftLowWithHand;
		public static float GK_LeftUpWithHand = 1.5f;
		public static float GK_LeftUpWithHandSqr = GK_LeftUpWithHand * GK_LeftUpWithHand;
		public static float GK_RightLowWithHand = 1.5f;
		public static float GK_RightLowWithHandSqr = GK_RightLowWithHand * GK_RightLowWithHand;
		public static float GK_RightUpWithHand = 1.5f;
		public static float GK_RightUpWithHandSqr = GK_RightUpWithHand * GK_RightUpWithHand;

		public static float TouQiuWithHead = 1f;
		public static float TouQiuWithHeadSqr = TouQiuWithHead * TouQiuWithHead;

		public static float GoalServeReciveBallZpos = 27f;
		public static float GolaServeThrowBallZpos = 45f;
		public static float GoalServeThrowBallXpos = 15.5f;
		/// <summary>
		/// 400 is 20 squared.
		/// </summary>
		public static float GoalServeReciveDisSqr = 400f;

		public static float PlayerStopBallXZdis = 1.2f;
		/// <summary>
		/// 1.2 squared is 1.44, and the low distance 1 squares to 1.
		/// </summary>
		public static float PlayerStopBallXZsqr = PlayerStopBallXZdis * PlayerStopBallXZdis;
		public static float PlayerStopBallLowDis = 1f;
		public static float PlayerStopBallLowDisSqr = PlayerStopBallLowDis * PlayerStopBallLowDis;
		public static float PlayerStopBallChestHighest = 1.9f;
		public static float PlayerStopBallHighHighest = 1.3f;
		public static float PlayerStopBallLowHighest = 0.3f;

		public static float MinDetectionBoxLength = 2.5f;
		public static float ObstacleRadius = 2f;
		/// <summary>
		/// A radius of 2 gives 4, and 2.5 gives 6.25.
		/// </summary>
		public static float ObstacleRadiusSqr = ObstacleRadius * ObstacleRadius;
		public static float JudeObstacle = 2.5f;
		public static float JudeObstacleSqr = JudeObstacle * JudeObstacle;
		public static float WalkSpeedToPitch = 1.2f;

		public static float bestPassDis = 16f;
		/// <summary>
		/// These come to 256, 36 (from 6) and 100 (from 10).
		/// </summary>
		public static float bestPassDisSqr = bestPassDis * bestPassDis;
		public static float DribbleSensitiveDis = 6f;
		public static float DribbleSensitiveDisSqr = DribbleSensitiveDis * DribbleSensitiveDis;
		public static float DribbleReturnBackDis = 10f;
		public static float DribbleReturnBackDisSqr = DribbleReturnBackDis * DribbleReturnBackDis;
		public static float DribbleAvoidRadius = 8f;
		public static float DribbleInvolveZDistance = 3f;

		public static float ForceFigureSideLength = 2.5f;
		public static int EdgeSideWeight = 10;
		/// <summary>
		/// Holds one integer weight per layer, five for opponents and three for the player's own
		/// side, matching oppsAddForceLayers and MyselfAddForceLayers.
		/// </summary>
		public static int[] oppsAddForce = {80, 40, 10, 5, 1};
		public static int[] myselfAddForce = {20, 5, 1};
}
