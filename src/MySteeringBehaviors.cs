/*
 * Computes a soccer player's velocity each frame from the run mode chosen in SetRunModePara, which
 * stores that mode's parameters and sets the speed cap in the shared MySteeringBehaviorsData. The
 * Do...Work methods then read those parameters, so SetRunModePara must run first. Arrive, Seek,
 * Pursuit and Walk add a steering term to the stored velocity, and Arrive, Seek and Walk then
 * clamp it to the cap. Idle, RockControl and Dribble replace the velocity instead. Arrive and Seek
 * also add a push away from a nearby player, using a full scan of both teams only when a regulator
 * allows and otherwise rechecking the cached closest player.
 */
using UnityEngine;
using System.Collections.Generic;

public class MySteeringBehaviors
{
	/// <summary>
	/// Holds all per-player steering state: speed limits, current speed type and cap, current
	/// velocity and each run mode's parameters; the copy constructor builds a new data object from
	/// the source's one and copies nothing else.
	/// </summary>
	public MySteeringBehaviorsData m_dMySteeringBehaviorsData;


/************************** 
*     private Variable
**************************/ 
	private Vector3 DesiredVelocity;
	/// <summary>
	/// Scratch values that are written and read within a single steering call; they carry no
	/// meaning from one call to the next.
	/// </summary>
	private Vector3 currentTarget;
	private Vector3 obstaclePos = Vector3.zero;
	private Vector3 ToTarget;
	private Vector3 toBall;
	private float dist;
	private float speed;
	private Vector3 currentBallVel;
	private float futureTime;
	private Vector3 headTravel = Vector3.zero;
	private Vector3 ahead = Vector3.zero;
	private Vector3 ahead2 = Vector3.zero;

	/// <summary>
	/// Length of the look-ahead box in front of the player, recomputed on every CollisionAvoidance
	/// call.
	/// </summary>
	private float DBoxLength;

	private float DBoxLengthSqr;
	private float minLengthSqr;
	private float tempLength;
	private float CollisionAvoidanceForce;
	private Vector3 headNormal = Vector3.zero;
	private MyPlayerBase ClosestIntersectingObstacle;
	/// <summary>
	/// Squared distances used by RockControl, i.e. 0.5 and 0.7 units, so they can be compared with
	/// sqrMagnitude without a square root.
	/// </summary>
	private float ForbiddenDisSqr = 0.25f;
	private float EffectDisSqr = 0.49f;
	private float forClosePlayerLength;
	private List<MyPlayerBase> tempPlayersList;
	private MyPlayerBase tempPlayer;
	/************************** 
	*     Constructor
	**************************/ 
	public	MySteeringBehaviors(MySteeringBehaviors copy)
	{
		// Copies only the data object; the scratch fields start fresh.
		m_dMySteeringBehaviorsData = new MySteeringBehaviorsData(copy.m_dMySteeringBehaviorsData);
	}

	public	MySteeringBehaviors(PlayerCapacity playerCapacity, Player player)
	{
		m_dMySteeringBehaviorsData = new MySteeringBehaviorsData();
		m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithBall = playerCapacity.MaxSpeedDribble;
		m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithoutBall = playerCapacity.MaxSpeedRun;
		m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithBall = playerCapacity.SlowSpeedDribble;
		m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithoutBall = playerCapacity.SlowSpeedRun;
		
		// Until a run mode is set, the cap is the full run speed without the ball and the speed
		// type is Null.
		m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithoutBall;
		
		m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.Null;

		m_dMySteeringBehaviorsData.m_Player = player;
		// This regulator gates how often CollisionAvoidance rescans every player.
		m_dMySteeringBehaviorsData.collisionAvoidanceUpdateTime = new TimeRegulatorAfterFirst(1f);
	}

	public void SetRunModePara(run_mode _currentRunMode, object Param, Vector3 currentVelocity)
	{
		// The caller's velocity becomes the base that the Do...Work methods add to or replace.
		m_dMySteeringBehaviorsData.m_dCurrentVelocity = currentVelocity;

		switch(_currentRunMode)
		{
		case run_mode.Arrive:
			m_dMySteeringBehaviorsData.collisionAvoidanceUpdateTime.ReSetTimeRegulator();
			// Arrive does not read Param: target, deceleration and RunQuick must already be in
			// runModePara_Arrive, and only myself and the cached closest player are refreshed
			// here.
			m_dMySteeringBehaviorsData.runModePara_Arrive.myself = m_dMySteeringBehaviorsData.m_Player.m_player;
			// Seeds the cached closest player, which CollisionAvoidance dereferences whenever its
			// regulator has not yet elapsed.
			m_dMySteeringBehaviorsData.runModePara_Arrive.CloestPlayer = m_dMySteeringBehaviorsData.runModePara_Arrive.myself.Team().GetPitchClosestPlayer(m_dMySteeringBehaviorsData.runModePara_Arrive.myself);
			SetCurrentMaxSpeed(false,SpeedType.SlowSpeedRunWithoutBall);
			// The quick cap is half the sum of the slow dribble speed and the full run speed, e.g.
			// (4 + 8) * 1.5 / 3 = 6.
			if(m_dMySteeringBehaviorsData.runModePara_Arrive.RunQuick)
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = (m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithBall+m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithoutBall)*1.5f/3;
			break;
		case run_mode.Seek:
			m_dMySteeringBehaviorsData.collisionAvoidanceUpdateTime.ReSetTimeRegulator();
			m_dMySteeringBehaviorsData.runModePara_Seek = (RunModePara_Seek)Param;
			m_dMySteeringBehaviorsData.runModePara_Seek.CloestPlayer = m_dMySteeringBehaviorsData.runModePara_Seek.myself.Team().GetPitchClosestPlayer(m_dMySteeringBehaviorsData.runModePara_Seek.myself);
			SetCurrentMaxSpeed(false,SpeedType.MaxSpeedRunWithoutBall);
			break;
		case run_mode.PursuitBall:
			m_dMySteeringBehaviorsData.runModePara_Pursuit = (RunModePara_Pursuit)Param;
			SetCurrentMaxSpeed(false,SpeedType.SlowSpeedRunWithoutBall);
			break;
		case run_mode.Idle:
			SetCurrentMaxSpeed(false,SpeedType.Null);
			break;
		case run_mode.IdleTowardsBall:
			SetCurrentMaxSpeed(false,SpeedType.Null);
			break;
		case run_mode.Walk:
			m_dMySteeringBehaviorsData.runModePara_Walk = (RunModePara_Walk)Param;
			SetCurrentMaxSpeed(false,SpeedType.Walk);
			break;
		case run_mode.RockControl:
			m_dMySteeringBehaviorsData.runModePara_RockControl = (RunModePara_RockControl)Param;
			SetCurrentMaxSpeed(false,SpeedType.Null);
			break;
		case run_mode.Dribble:
			// Like Arrive, Dribble ignores Param and uses the runQuick already stored in
			// runModePara_Dribble.
			if (m_dMySteeringBehaviorsData.runModePara_Dribble.runQuick)
				SetCurrentMaxSpeed(false,SpeedType.MaxSpeedRunWithBall);
			else
				SetCurrentMaxSpeed(false,SpeedType.SlowSpeedRunWithBall);
			break;
		}
	}

	public Vector3 DoIdleWork()
	{
		m_dMySteeringBehaviorsData.m_dCurrentVelocity = Idle();
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}

	public Vector3 DoArriveWork(Vector3 playerCurrentPosition)
	{
		// Avoidance runs after the Arrive term is added, so its look-ahead box and its in-front
		// test use the updated velocity; truncation comes last so the combined result stays within
		// the cap.
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += Arrive(m_dMySteeringBehaviorsData.runModePara_Arrive.target,m_dMySteeringBehaviorsData.runModePara_Arrive.deceleration,playerCurrentPosition);
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += CollisionAvoidance(m_dMySteeringBehaviorsData.runModePara_Arrive.myself,playerCurrentPosition,ref m_dMySteeringBehaviorsData.runModePara_Arrive.CloestPlayer);
		TruncateVelocity();
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}

	public Vector3 DoSeekWork(Vector3 playerCurrentPosition)
	{
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += Seek(m_dMySteeringBehaviorsData.runModePara_Seek.target,playerCurrentPosition);
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += CollisionAvoidance(m_dMySteeringBehaviorsData.runModePara_Seek.myself,playerCurrentPosition,ref m_dMySteeringBehaviorsData.runModePara_Seek.CloestPlayer);
		TruncateVelocity();
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}
	/// <summary>
	/// Not truncated: when the target is beyond the arrive radius, Pursuit returns desired minus
	/// current, so the sum is exactly the desired velocity at the cap; inside the radius the
	/// velocity is left unchanged.
	/// </summary>
	public Vector3 DoPursuitBallWork(Vector3 playerCurrentPosition)
	{	
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += Pursuit(m_dMySteeringBehaviorsData.runModePara_Pursuit.ball,playerCurrentPosition);
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}
	public Vector3 DoWalkWork(Vector3 playerCurrentPosition)
	{	
		// Walk returns a whole velocity, not a correction, so the sum is then clamped; e.g.
		// current (1,0,0) plus walk (0,0,1) at cap 1 gives (0.707,0,0.707).
		m_dMySteeringBehaviorsData.m_dCurrentVelocity += Walk(playerCurrentPosition);
		TruncateVelocity();
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}
	
	public Vector3 DoRockControlWork(float deltatime)
	{
		// The player counts as dribbling when its team's controlling player is this player's
		// m_player.
		m_dMySteeringBehaviorsData.m_dCurrentVelocity = RockControl(m_dMySteeringBehaviorsData.runModePara_RockControl.player,m_dMySteeringBehaviorsData.runModePara_RockControl.myTeam.m_dSoccerTeamData.m_pControllingPlayer == m_dMySteeringBehaviorsData.runModePara_RockControl.player.m_player, deltatime);
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}

	public Vector3 DoDribbleWork(float deltatime)
	{
		m_dMySteeringBehaviorsData.m_dCurrentVelocity = Dribble(m_dMySteeringBehaviorsData.runModePara_Dribble.player,deltatime);
		return m_dMySteeringBehaviorsData.m_dCurrentVelocity;
	}

/********************************************************************************************************
* Function			: TruncateVelocity
* Description		: Limits the current velocity to the current max speed.
* Return Value		: void 
* Attention			: unit(m/s)
*********************************************************************************************************/
	private void TruncateVelocity()
	{
		// m_dCurrentSpeed keeps the magnitude measured before clamping. Scaling keeps the
		// direction, e.g. (6,0,8) with a cap of 5 becomes (3,0,4).
		m_dMySteeringBehaviorsData.m_dCurrentSpeed = m_dMySteeringBehaviorsData.m_dCurrentVelocity.magnitude;
		if(m_dMySteeringBehaviorsData.m_dCurrentSpeed > m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun )
			m_dMySteeringBehaviorsData.m_dCurrentVelocity = m_dMySteeringBehaviorsData.m_dCurrentVelocity*m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun/m_dMySteeringBehaviorsData.m_dCurrentSpeed;
	}



	/// <summary>
	/// With downCurrentSpeed true, speedType is ignored and only a max type steps down to its slow
	/// counterpart. Otherwise a max type needs CanMaxRunning() and falls back to the slow type.
	/// Walk sets the walk cap but records Null. Null leaves the cap unchanged, so Idle and
	/// RockControl keep the previous cap.
	/// </summary>
	public void SetCurrentMaxSpeed(bool downCurrentSpeed,SpeedType speedType)
	{
		if(downCurrentSpeed)
		{
			switch(m_dMySteeringBehaviorsData.m_pCurrentSpeedType)
			{
			case SpeedType.MaxSpeedRunWithBall:
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithBall;
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithBall;
				break;
			case SpeedType.MaxSpeedRunWithoutBall:
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithoutBall;
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithoutBall;
				break;
			case SpeedType.SlowSpeedRunWithBall:
				break;
			case SpeedType.SlowSpeedRunWithoutBall:
				break;
			}
		}
		else
		{
			switch(speedType)
			{
			case SpeedType.MaxSpeedRunWithBall:
				if(m_dMySteeringBehaviorsData.m_Player.m_dPlayerData.m_pTimeController.CanMaxRunning())
				{
					m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.MaxSpeedRunWithBall;
					m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithBall;
				}
				else
				{
					m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithBall;
					m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithBall;
				}
				break;
			case SpeedType.MaxSpeedRunWithoutBall:
				if(m_dMySteeringBehaviorsData.m_Player.m_dPlayerData.m_pTimeController.CanMaxRunning())
				{
					m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.MaxSpeedRunWithoutBall;
					m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dMaxSpeedRunWithoutBall;
				}
				else
				{
					m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithoutBall;
					m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithoutBall;
				}
				break;
			case SpeedType.SlowSpeedRunWithBall:
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithBall;
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithBall;
				break;
			case SpeedType.SlowSpeedRunWithoutBall:
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.SlowSpeedRunWithoutBall;
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = m_dMySteeringBehaviorsData.m_dSlowSpeedRunWithoutBall;
				break;
			case SpeedType.Walk:
				m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun = ParamLoader.WalkSpeedToPitch;
				// Because Walk is recorded as Null, a later downCurrentSpeed call does not change
				// the walk cap.
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.Null;
				break;
			case SpeedType.Null:
				m_dMySteeringBehaviorsData.m_pCurrentSpeedType = SpeedType.Null;
				break;
			}
		}
	}
	/********************************************************************************************************
	* Function			: CollisionAvoidance
	* Description		: Steers away from the closest player ahead.
	* Return Value		: Vector3 	avoidance force
	* Attention			: 
	*********************************************************************************************************/
	private Vector3 CollisionAvoidance(MyPlayerBase mySelf,Vector3 playerCurrentPosition,ref MyPlayerBase ClosetPlayer)
	{
		//first to find the player
		ClosestIntersectingObstacle = null;
		// The box grows with speed, from the minimum length when standing to twice that at the
		// cap; e.g. a minimum of 2, speed 3 and cap 6 give 2 * 1.5 = 3.
		DBoxLength = ParamLoader.MinDetectionBoxLength*(1+m_dMySteeringBehaviorsData.m_dCurrentVelocity.magnitude/m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun);
		
		DBoxLengthSqr = DBoxLength*DBoxLength;
		// ahead is the far end of the box from mySelf.Pos() along the velocity, and ahead2 is its
		// midpoint; both are tested against each candidate's radius.
		headTravel = DBoxLength * m_dMySteeringBehaviorsData.m_dCurrentVelocity.normalized;
		ahead = mySelf.Pos() +  headTravel;
		ahead2 = ahead - headTravel/2;
		// Starting at infinity lets the first candidate always win the comparison.
		minLengthSqr = Mathf.Infinity;
		forClosePlayerLength = Mathf.Infinity;

		// A full scan of both teams runs only when the regulator reports its time is up, and the
		// regulator is then re-enabled; otherwise only the cached closest player is rechecked.
		if(m_dMySteeringBehaviorsData.collisionAvoidanceUpdateTime.IsTimeEnd())
		{
			m_dMySteeringBehaviorsData.collisionAvoidanceUpdateTime.ReEnableRegulator();
			
			tempPlayersList = mySelf.Team().GetMembers();
			for(var i = 0;i<tempPlayersList.Count;i++)
			{
				tempPlayer = tempPlayersList[i];
				// Teammates with the same m_PlayerRole as mySelf are skipped, so mySelf is never
				// picked as its own obstacle.
				if(mySelf.m_dMyPlayerBaseData.m_PlayerRole != tempPlayer.m_dMyPlayerBaseData.m_PlayerRole)
				{
					obstaclePos = tempPlayer.Pos();
					
					tempLength = (obstaclePos-playerCurrentPosition).sqrMagnitude;
					// The nearest player in any direction is written back through the ref
					// parameter and becomes the cache used on frames between scans.
					if(tempLength < forClosePlayerLength)
					{
						forClosePlayerLength = tempLength;
						ClosetPlayer = tempPlayer;
					}
					
					// A candidate must lie within the box length and in front of the player,
					// meaning a positive dot product with the velocity.
					if (tempLength <= DBoxLengthSqr && Vector3.Dot(m_dMySteeringBehaviorsData.m_dCurrentVelocity ,tempPlayer.Pos()-playerCurrentPosition) > 0.0f)
					{
						// It must also lie within the obstacle radius of the player, of ahead or
						// of ahead2; among those, the nearest one wins.
						if(tempLength < ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead).sqrMagnitude<ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead2).sqrMagnitude<ParamLoader.ObstacleRadiusSqr)
						{
							if(tempLength < minLengthSqr)
							{
								ClosestIntersectingObstacle = tempPlayer;
								minLengthSqr = tempLength;
							}
						} 
					}
				}
			}
			
			// Opponents go through the same tests without any role filter.
			tempPlayersList = mySelf.Team().GetOpponents().GetMembers();
			for(var i = 0;i<tempPlayersList.Count;i++)
			{
				tempPlayer = tempPlayersList[i];
				obstaclePos = tempPlayer.Pos();
				tempLength = (tempPlayer.Pos()-playerCurrentPosition).sqrMagnitude;
				if(tempLength < forClosePlayerLength)
				{
					forClosePlayerLength = tempLength;
					ClosetPlayer = tempPlayer;
				}
				
				if (tempLength <= DBoxLengthSqr && Vector3.Dot(m_dMySteeringBehaviorsData.m_dCurrentVelocity ,tempPlayer.Pos()-playerCurrentPosition) > 0.0f)
				{
					if(tempLength < ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead).sqrMagnitude<ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead2).sqrMagnitude<ParamLoader.ObstacleRadiusSqr)
					{
						if(tempLength < minLengthSqr)
						{
							ClosestIntersectingObstacle = tempPlayer;
							minLengthSqr = tempLength;
						}
					}
				}
			}
		}
		else
		{
			// minLengthSqr is taken from the cached player here so the force formula below has a
			// distance to use.
			obstaclePos = ClosetPlayer.Pos();
			minLengthSqr = (playerCurrentPosition-obstaclePos).sqrMagnitude;
			if (minLengthSqr <= DBoxLengthSqr && Vector3.Dot(m_dMySteeringBehaviorsData.m_dCurrentVelocity ,obstaclePos-playerCurrentPosition) > 0.0f)
			{
				if(minLengthSqr < ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead).sqrMagnitude<ParamLoader.ObstacleRadiusSqr || (obstaclePos-ahead2).sqrMagnitude<ParamLoader.ObstacleRadiusSqr)
				{
					ClosestIntersectingObstacle = ClosetPlayer;
				} 
				else
				{
					ClosestIntersectingObstacle = null;
				}
			}
			else
				ClosestIntersectingObstacle = null;
		}
		if(ClosestIntersectingObstacle != null)
		{
			obstaclePos = ClosestIntersectingObstacle.Pos();
			// The force is max(0, 1 - d²/r²) times the cap; e.g. r² = 1 and d² = 0.36 give 0.64 *
			// cap. An obstacle picked only because ahead or ahead2 is near it, while its own d² ≥
			// r², yields zero force.
			CollisionAvoidanceForce = Mathf.Max(0f, 1.0f-minLengthSqr/ParamLoader.ObstacleRadiusSqr)*m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun;
			
			// The push points from the obstacle toward the player. Any x or z component smaller
			// than 0.5 in size is raised to ±0.5, taking the sign of the previous push (or + when
			// that was about zero), so the push is never almost axis-aligned and keeps the same
			// side between frames. E.g. (0.1,0,0.99) with a previous x of -0.7 becomes
			// (-0.45,0,0.89) after normalizing.
			headNormal = (playerCurrentPosition-obstaclePos).normalized;

			if(Mathf.Abs(headNormal.x) < 0.5f)
			{
				if(Mathf.Abs(m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.x) <= 0.001f)
				{
					headNormal.x = 0.5f;
				}
				else
					headNormal.x = 0.5f*m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.x/Mathf.Abs(m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.x);
			}
			if(Mathf.Abs(headNormal.z) < 0.5f)
			{
				if(Mathf.Abs(m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.z) <= 0.001f)
				{
					headNormal.z = 0.5f;
				}
				else
					headNormal.z = 0.5f*m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.z/Mathf.Abs(m_dMySteeringBehaviorsData.collisionAvoidanceForceDir.z);
			}
			// Stored so the next call can reuse this push's signs.
			m_dMySteeringBehaviorsData.collisionAvoidanceForceDir = headNormal.normalized;
			
			return headNormal.normalized*CollisionAvoidanceForce;
		}
		else
			return Vector3.zero;

	}
	
	/********************************************************************************************************
	* Function			: Seek
	* Description		: Steers straight towards the target at the current max speed.
	* Return Value		: Vector3 	desireVelocity
	* Attention			: unit(m/s)
	*********************************************************************************************************/
	private Vector3 Seek(Vector3 target , Vector3 playerCurrentPosition)
	{
		// Returning desired minus current means the caller's sum equals the desired velocity. If
		// the target is at the player's position, normalized gives zero and the result cancels the
		// current velocity.
		DesiredVelocity = ((target - playerCurrentPosition).normalized)*m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun;
		
		return DesiredVelocity - m_dMySteeringBehaviorsData.m_dCurrentVelocity ;
	}
	
	
	/********************************************************************************************************
	* Function			: Pursuit
	* Description		: Steers towards the predicted position of the ball.
	* Return Value		: Vector3 	desireVelocity
	* Attention			: unit(m/s)
	*********************************************************************************************************/
	private Vector3 Pursuit(SoccerBall ball , Vector3 playerCurrentPosition)
	{
		ToTarget = ball.GetPosition()-playerCurrentPosition;
		currentBallVel = ball.GetVelocity();
		currentBallVel.y = 0;
		// Lead time is distance over the ball's horizontal speed; e.g. 10 units away with the ball
		// moving at 5 predicts 2 time units ahead.
		futureTime = ToTarget.magnitude/currentBallVel.magnitude;
		currentTarget = ball.FuturePosition(futureTime);

		ToTarget = currentTarget-playerCurrentPosition;
		// y is dropped so the player steers only on the pitch plane.
		ToTarget.y = 0;
		dist = ToTarget.magnitude;
		
		// Inside arriveDisRadius no correction is returned, so the velocity stays as it was.
		if(dist >ParamLoader.arriveDisRadius)
		{
			DesiredVelocity = ToTarget*m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun/dist;
			return DesiredVelocity - m_dMySteeringBehaviorsData.m_dCurrentVelocity ;
		}
		else
			return Vector3.zero;
		
	}

	/********************************************************************************************************
	* Function			: Idle
	* Description		: Stands still.
	* Return Value		: Vector3 	desireVelocity
	* Attention			: unit(m/s)
	*********************************************************************************************************/
	private Vector3 Idle()
	{
		return Vector3.zero;
	}
	/********************************************************************************************************
	* Function			: Arrive
	* Description		: Steers towards the target, slowing down when close.
	* Return Value		: Vector3 	desireVelocity
	* Attention			: unit(m/s)
	*********************************************************************************************************/
	private Vector3 Arrive(Vector3 target,Deceleration deceleration , Vector3 playerCurrentPosition)
	{
		ToTarget = target- playerCurrentPosition;
		ToTarget.y = 0;
		dist = ToTarget.magnitude;
		
		if(dist >ParamLoader.arriveDisRadius)
		{
			// Speed falls off with distance, scaled by the deceleration's integer value times 0.3,
			// then is capped; e.g. dist 6 with a value of 2 gives 6 / 0.6 = 10 before the cap.
			speed = dist/((int)deceleration*0.3f) ;
			speed = Mathf.Min(speed , m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun);
			DesiredVelocity = ToTarget * speed/dist;
			return DesiredVelocity - m_dMySteeringBehaviorsData.m_dCurrentVelocity ;
		}
		else
			return Vector3.zero;
	}

	private Vector3 Walk(Vector3 playerCurrentPosition)
	{
		// Uses whatever cap SetCurrentMaxSpeed last set, which is the walk speed after
		// SetRunModePara(Walk).
		return (m_dMySteeringBehaviorsData.runModePara_Walk.target-playerCurrentPosition).normalized * this.m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun;
	}


	private Vector3 RockControl(Player player,bool isDrribling, float deltatime)
	{
		// Reads the static PlayerData.rockPara, which is shared by every player, not a per-player
		// copy.
		if(PlayerData.rockPara.isRocking)
		{
		 // going this normal direction
			m_dMySteeringBehaviorsData.m_dCurrentSpeed = m_dMySteeringBehaviorsData.m_dCurrentVelocity.magnitude;
			if(isDrribling)
			{
				if(PlayerData.rockPara.rockOut )
				{
					// rockOut chooses between the full dribble speed and the slow dribble speed,
					// and the full speed still depends on CanMaxRunning.
					SetCurrentMaxSpeed(false,SpeedType.MaxSpeedRunWithBall);
				}
				else
				{
					SetCurrentMaxSpeed(false,SpeedType.SlowSpeedRunWithBall);
				}
				Vector3 ballPos = SoccerBall.Pos();
				ballPos.y = 0;
				// The player turns toward the ball only when the squared offset is at least 0.03,
				// which avoids turning toward a ball that is almost underfoot.
				if((ballPos-player.Pos()).sqrMagnitude >= 0.03f)
					player.SetRotationToBall();

				// Speed ramps by 10 per unit of deltatime up to the cap; e.g. 2 with a deltatime
				// of 0.1 becomes 3. It moves along the current heading.
				m_dMySteeringBehaviorsData.m_dCurrentSpeed = Mathf.Min(m_dMySteeringBehaviorsData.m_dCurrentSpeed+10*deltatime ,m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun);
				return player.Heading()*m_dMySteeringBehaviorsData.m_dCurrentSpeed;
			}
			else
			{
				if(PlayerData.rockPara.rockOut)
				{
					SetCurrentMaxSpeed(false,SpeedType.MaxSpeedRunWithoutBall);
				}
				else
				{
					SetCurrentMaxSpeed(false,SpeedType.SlowSpeedRunWithoutBall);
				}

				m_dMySteeringBehaviorsData.m_dCurrentSpeed = Mathf.Min(m_dMySteeringBehaviorsData.m_dCurrentSpeed+10*deltatime ,m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun);

				// Reuses the scratch obstacle field to hold the opposing team's controlling
				// player, which may be null.
				ClosestIntersectingObstacle = player.m_player.Team().GetOpponents().m_dSoccerTeamData.m_pControllingPlayer;
				Vector3 direction = player.Heading();
				if(ClosestIntersectingObstacle != null)
				{
					Vector3 currentPoint = player.Pos();
					obstaclePos = ClosestIntersectingObstacle.Pos();
					minLengthSqr = (currentPoint-obstaclePos).sqrMagnitude;
					// Within the forbidden range, a full unit vector away from the opponent is
					// added to the heading before normalizing.
					if (minLengthSqr < ForbiddenDisSqr)
					{
						headNormal = (currentPoint-obstaclePos).normalized;
						direction = (direction+headNormal).normalized;
					}
					else if(minLengthSqr < EffectDisSqr)
					{
						headNormal = (currentPoint-obstaclePos).normalized;
						// Between the two ranges the away vector shrinks linearly, from 1 at the
						// forbidden edge to 0 at the effect edge; e.g. d² = 0.37 gives (0.49 -
						// 0.37) / 0.24 = 0.5.
						headNormal = headNormal*(EffectDisSqr-minLengthSqr)/(EffectDisSqr-ForbiddenDisSqr);
						direction = (direction+headNormal).normalized;
					}
				}
				return direction*m_dMySteeringBehaviorsData.m_dCurrentSpeed;
			}

		}
		else
		{
			// With no rock input, the cap is left as it is, the player faces the ball and stops.
			SetCurrentMaxSpeed(false,SpeedType.Null);
			player.SetRotationToBall();
			return Vector3.zero;
		}
	}


	/// <summary>
	/// Dribble uses the same speed ramp as RockControl but moves toward the ball on the pitch
	/// plane; if the ball is straight above or below the player, normalized gives zero and the
	/// velocity becomes zero.
	/// </summary>
	private Vector3 Dribble(Player player,float deltatime)
	{
		toBall = SoccerBall.Pos()-player.Pos();
		toBall.y = 0;
		m_dMySteeringBehaviorsData.m_dCurrentSpeed = m_dMySteeringBehaviorsData.m_dCurrentVelocity.magnitude;
		m_dMySteeringBehaviorsData.m_dCurrentSpeed = Mathf.Min(m_dMySteeringBehaviorsData.m_dCurrentSpeed+10*deltatime ,m_dMySteeringBehaviorsData.m_dCurrentMaxSpeedRun);
		return m_dMySteeringBehaviorsData.m_dCurrentSpeed*(toBall.normalized);
	}
}
