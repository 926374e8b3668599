using UnityEngine;

/// <summary>
/// 球员数值
/// </summary>
public struct PlayerProperty {
	public int		PlayerID;		// 球员ID
	public float	Speed;			// 速度 0～1
	public float	Shoot;			// 射门 0～1
	public float	Defend;			// 铲球 0～1
	public float	Pass;			// 传球 0～1
	public float	Power;			// 力量 0～1
	public float	GK;				// 守门 0～1
	public float	RunTimeConstant;		// 变速奔跑参数

	public PlayerProperty(int ID, float _Speed, float _Shoot, float _Defend, float _Pass, float _Power, float _GK, int grade)
	{
		PlayerID = ID;
		// Raw ratings are clamped to 0..100 before scaling, so every normalised field below lands
		// in 0..1 even for out-of-range input.
		_Speed = Mathf.Clamp(_Speed, 0, 100);
		_Shoot = Mathf.Clamp(_Shoot, 0, 100);
		_Defend = Mathf.Clamp(_Defend, 0, 100);
		_Pass = Mathf.Clamp(_Pass, 0, 100);
		_Power = Mathf.Clamp(_Power, 0, 100);
		_GK = Mathf.Clamp(_GK, 0, 100);
		GK = _GK / 100.0f;
		Speed = _Speed / 100.0f;
		Shoot = _Shoot / 100.0f;
		Defend = _Defend / 100.0f;
		Pass = _Pass / 100.0f;
		Power = _Power / 100.0f;

		// Grade picks the variable-speed constant in steps of 0.05 from 0.5 to 0.75; any grade
		// above 4, and any negative grade, falls to the default 0.75.
		switch(grade){
			case 0:
				RunTimeConstant = 0.5f;
				break;
			case 1:
				RunTimeConstant = 0.55f;
				break;
			case 2:
				RunTimeConstant = 0.6f;
				break;
			case 3:
				RunTimeConstant = 0.65f;
				break;
			case 4:
				RunTimeConstant = 0.7f;
				break;
			default:
				RunTimeConstant = 0.75f;
				break;
		}
	}
};

/// <summary>
/// 球员能力数值
/// </summary>
public struct PlayerCapacity {
	public float	MaxSpeedDribble;				// 盘球最快时的速度
	public float	SlowSpeedDribble;			// 盘球时匀速跑的速度
	public float	MaxSpeedRun;					// 无球跑最快的速度
	public float	SlowSpeedRun;					// 无球跑时匀速跑的速度
	public float	ShootPrecise;					// 射门的准度
	public float	ShootPower;					// 射门的力量
	public float	StealProbability;				// 铲球的概率
	public float	EffectDribbleRadio;			// 作用范围(值越大圈越小)
	public float	GKPushBallProbability;			// 门将用手接球时，一定概率会把球推出去. 1－GKPushBallProbability 的概率会把球接在自已手里.
	public float	WantToDefendRadio;				// 控球时，对方逼近想要接近自已想要铲球的意向
	public float	PassPrecise;					// 传球准度
	public float	PassPower;						// 传球力量
	public float	StrongPower;					// 盘球时不容易被铲到的能力
	public float	ControlPower;					// 盘球的控制力
	public float	MaxSpeedRunTime;				// 变速跑中最快速度的奔跑时间
	public float	MaxSpeedResumeTime;			// 变速跑从最快速度的恢复到正常速度的安时间
	public float	MaxSpeedIdleResumeSpeed;		// 静止变速跑速度恢复时间

	/// <summary>
	/// Every capacity is derived from the normalised property, so the constructor assumes each
	/// property field is already in 0..1.
	/// </summary>
	public PlayerCapacity(PlayerProperty property) {
		float from;
		float to;

		// 盘球速度由能力来决定
		from = 3;
		to = 8.0f;
		// Linear interpolation on Speed: Speed 0 gives 3, Speed 1 gives 8, Speed 0.5 gives 5.5.
		MaxSpeedDribble = from + (to - from) * property.Speed;

		from = 2;
		to = 6f;
		SlowSpeedDribble = from + (to - from) * property.Speed;

		// 无球速度由能力来决定
		from = 4;
		to = 9;
		MaxSpeedRun = from + (to - from) * property.Speed;
		from = 3;
		to = 7;
		SlowSpeedRun = from + (to - from) * property.Speed;

		ShootPrecise = property.Shoot;
		ShootPower = property.Shoot;

		StealProbability = property.Defend;
		EffectDribbleRadio = property.Defend;

		GKPushBallProbability = property.GK;

		WantToDefendRadio = property.Defend;

		PassPrecise = property.Pass;
		PassPower = property.Pass;

		StrongPower = property.Power;
		ControlPower = property.Power;

		float MinTime, MaxTime;
		MinTime = 4;
		MaxTime = 10;
		// RunTimeConstant spans 0.5..0.75, so (c - 0.5) / 0.25 runs 0..1; grade 0 gives 4, grade 2
		// (0.6) gives 6.4, default 0.75 gives 10.
		MaxSpeedRunTime = MinTime + (MaxTime - MinTime) * (property.RunTimeConstant - 0.5f) / 0.25f;

		MinTime = 3;
		MaxTime = 4;
		// Same span reversed: the highest grade gets the shortest resume time. Grade 0 gives 4,
		// 0.75 gives 3.
		MaxSpeedResumeTime = MinTime + (MaxTime - MinTime) * (0.75f - property.RunTimeConstant) / 0.25f;

		MaxSpeedIdleResumeSpeed = 1.0f;
	}
}

public class PlayerCapacitySteeringClass {

	public PlayerCapacitySteeringClass()
	{
	}

	/// <summary>
	/// 根据传球能力，算出传球的XZ向的最大速度.
	/// </summary>
	/// <returns>The max pass XZ speed.</returns>
	/// <param name="playerPassPower">Player pass power.</param>
	public static float GetMaxPassXZSpeed(float playerPassPower) {
		// Pass strength scales the ball's maximum XZ shot speed: power 0 gives 40 percent of it,
		// power 1 gives 90 percent.
		float maxSpeed = SoccerBall.GetXZMaxShootSpeed();

		maxSpeed *= 0.4f + 0.5f * playerPassPower;
		return maxSpeed;
	}

	/// <summary>
	/// 根据传球能力，还有两点的位置，算出XZ的实际传球速度.
	/// </summary>
	/// <returns>The XZ speed.</returns>
	/// <param name="playerPassPower">Player pass power.</param>
	/// <param name="fromPosition">From position.</param>
	/// <param name="toPosition">To position.</param>
	public static float GetPassXZSpeed(float playerPassPower, Vector3 fromPosition, Vector3 toPosition) {
		Vector3 vPassDirection = toPosition - fromPosition;
		vPassDirection.y = 0;

		// The distance-based speed is capped by the passer's maximum first; the multiplier below
		// then runs from 0.9 to 1.5, so the final speed can exceed that cap.
		float speed = Mathf.Clamp(SoccerBall.GetXZPassSpeedDependDistance(vPassDirection.magnitude), 0, GetMaxPassXZSpeed(playerPassPower));
		speed *= 0.9f + 0.6f * playerPassPower;
		return speed;
	}

	/// <summary>
	/// 根据传球能力，还有两点的位置，算出实际的传球的落点.
	/// </summary>
	/// <returns>The pass land position.</returns>
	/// <param name="playerPassPower">Player pass power.</param>
	/// <param name="fromPosition">From position.</param>
	/// <param name="toPosition">To position.</param>
	public static Vector3 GetPassLandPosition(float playerPassPower, Vector3 fromPosition, Vector3 toPosition) {
		Vector3 vPassDirection = toPosition - fromPosition;
		vPassDirection.y = 0;
		float distance = vPassDirection.magnitude;
		// Landing error grows with distance and shrinks with skill: a 20-unit pass at power 0.5
		// lands up to 1 unit off target; power 1 lands exactly.
		float fRandom = distance / 10.0f;
		fRandom *= 1.0f - playerPassPower;
		// Converts a random angle in 0..360 degrees to radians, giving a horizontal direction for
		// the error.
		float random = Mathf.Deg2Rad * MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 360);
		Vector3 vRandom = new Vector3(Mathf.Cos(random), 0, Mathf.Sin(random));

		return toPosition + vRandom * fRandom;
	}

	/// <summary>
	/// 根据守门员的能力，算出手能不能接到球.
	/// </summary>
	/// <returns><c>true</c>, if goal keeper can get ball was gotten, <c>false</c> otherwise.</returns>
	/// <param name="GKcapacity">Goal keeper.</param>
	/// <param name="ballVelocity">Ball velocity.</param>
	/// <param name="HandToBallDisSqr">Hand to ball distance sqrt.</param>
	public static bool GetGoalKeeperCanGetBall(float GKcapacity, Vector3 ballVelocity, float HandToBallDisSqr) {
		ballVelocity.y = 0.0f;
		float ballSpeed = ballVelocity.magnitude;	// 球速

		// 公式为: a * gk + b * (k - x) / (k - m) + c * (n - y) / (n - p)
		float a = 0.5f;			// 守门员的能力的所占的权重
		float b = 0.6f;
		float c = 0.1f;
		float m = 8.0f;		// 球速的下限
		float k = 30.0f;	// 球速的上限
		float p = 0.0f;		// 距离平方的下限
		float n = 2.0f;		// 距离平方的上限

		// 防止力量超过上下限.
		if(ballSpeed < 11 && HandToBallDisSqr < n){
			return true;		// 直接接住.
		}

		// Clamping keeps both terms of the formula within 0..1 of their weight. Example: gk 1,
		// speed 8, distance squared 0 gives 0.5 + 0.6 + 0.1 = 1.2, always caught.
		ballSpeed = Mathf.Clamp(ballSpeed, m, k);
		HandToBallDisSqr = Mathf.Clamp(HandToBallDisSqr, p, n);

		// 算出来是可以接到球的概率.
		float fCanGetBall = 0;
		fCanGetBall += a * GKcapacity;
		fCanGetBall += b * (k - ballSpeed) / (k - m);
		fCanGetBall += c * (n - HandToBallDisSqr) / (n - p);

		// The probability can exceed 1 or approach 0.5 * GK only at the limits; values above 1
		// make the catch certain.
		return MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) <= fCanGetBall;
	}


	/// <summary>
	/// 根据射手的射门的能力，算出射出球的实际有效的XZ最大速度.
	/// </summary>
	/// <returns>The max shoot XZ speed.</returns>
	/// <param name="playerShootPower">Player shoot power.</param>
	public static float GetMaxShootSpeed(float playerShootPower) {
		float maxSpeed = SoccerBall.GetXZMaxShootSpeed();

		// Shot strength maps to 40..100 percent of the ball's maximum XZ speed.
		maxSpeed *= 0.4f + 0.6f * playerShootPower;
		return maxSpeed;
	}

	/// <summary>
	/// 根据守门员的能力，算出守门员是否可以扑救到射出来的球.
	/// </summary>
	/// <returns><c>true</c>, if goal keeper can reach the ball, <c>false</c> otherwise.</returns>
	/// <param name="GKcapacity">Goal keeper.</param>
	public static bool GetGKPushRightPosition(float GKcapacity) {
		float fRandom = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f);
		return fRandom <= GKcapacity;
	}

	/// <summary>
	/// 在对方球门范围内随机一个目标点，算出头球冲顶的速度.
	/// </summary>
	/// <returns>The head hit speed.</returns>
	/// <param name="shooter">Shooter.</param>
	/// <param name="ballPosition">Ball position.</param>
	/// <param name="ballVelocity">Ball velocity.</param>
	public static Vector3 GetHeadHitSpeed(MyPlayerBase shooter, Vector3 ballPosition, Vector3 ballVelocity) {
		Vector3 VLeftBottom = shooter.Team().OpponentsGoal().m_vLeftBottomPost;
		Vector3 VRightTop = shooter.Team().OpponentsGoal().m_vRightTopPost;

		Vector3 targetPosition = Vector3.zero;
		// Each axis draws an independent random point inside the box spanned by the two opponent
		// goal posts.
		targetPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, VLeftBottom.x, VRightTop.x);
		targetPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, VLeftBottom.y, VRightTop.y);
		targetPosition.z = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, VLeftBottom.z, VRightTop.z);

		Vector3 vSrcHeadHitDirecion = targetPosition - ballPosition;
		vSrcHeadHitDirecion.y = 0;

		// Headers use two thirds of the shooter's maximum shot speed; vertical speed is then
		// solved separately so the ball reaches the target height.
		float speed = GetMaxShootSpeed(shooter.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPower) / 1.5f;
		vSrcHeadHitDirecion = vSrcHeadHitDirecion.normalized * speed;
		vSrcHeadHitDirecion.y = SoccerBall.GetYShootSpeed(speed, ballPosition, targetPosition);

		return vSrcHeadHitDirecion;
	}

	/// <summary>
	/// 根据铲球球员的实际铲球意向判断是否想要铲球
	///（球在铲球高度以下，距离在一定范围内，铲球意向越大概率越高）
	/// </summary>
	/// <returns><c>true</c>, if player to sliding ball was wanted, <c>false</c> otherwise.</returns>
	/// <param name="stealPlayer">Steal player.</param>
	/// <param name="ballPos">Ball position.</param>
	public static bool GetPlayerWantToSlidingBallProbability(MyPlayerBase stealPlayer, Vector3 ballPos) {
		// Balls above the sliding height are never contested, regardless of the defender's
		// willingness.
		if(ballPos.y > ParamLoader.slidingBallMaxHigh){		// 在铲球的高度以上
			return false;
		}

		// Height is dropped so the range test below is purely horizontal.
		ballPos.y = 0;

		float distSqr = (ballPos - stealPlayer.Pos()).sqrMagnitude;

		// 不够近或者太近，都不能铲
		if(distSqr < ParamLoader.slidingBallMinSqr || distSqr > ParamLoader.slidingBallMaxSqr){
			return false;
		}

		float probility = stealPlayer.m_dMyPlayerBaseData.m_pPlayerCapacity.WantToDefendRadio;

		return (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) <= probility) ? true : false;
	}

	/// <summary>
	/// 根据铲球球员的位置与球的位置判断是否可以铲到球
	/// （距离小于一定范围且球在地面上，受试玩者操作误差的影响，这里球员的铲球判断只考虑水平方向）
	/// </summary>
	/// <returns><c>true</c>, if can steal ball success was gotten, <c>false</c> otherwise.</returns>
	/// <param name="stealPlayer">Steal player.</param>
	/// <param name="beStealedPlayer">Be stealed player.</param>
	/// <param name="ballPos">Ball position.</param>
	public static bool CanStealBallSuccess(MyPlayerBase stealPlayer, MyPlayerBase beStealedPlayer, Vector3 ballPos) {
		if(!SoccerPitch.GetInstance().Ball().gameObject.active)
			return false;
		// A high ball is still contestable when it is nearly stationary (speed squared at most
		// 0.1).
		if(ballPos.y > ParamLoader.stealBallHigh){				// 不在铲球的高度
			if(SoccerPitch.GetInstance().Ball().GetVelocity().sqrMagnitude > 0.1f){
				return false;
			}
		}

		ballPos.y = 0;

		if((stealPlayer.Pos() - ballPos).sqrMagnitude > ParamLoader.canStealBallSqr){	// 距离小于一定范围
			return false;
		}

		return GetStealBallProbility(stealPlayer, beStealedPlayer);
	}

	/// <summary>
	/// 根据铲球成功率与被铲球球员的控球概率判断铲球是否成功
	/// </summary>
	/// <returns><c>true</c>, if steal ball probility was gotten, <c>false</c> otherwise.</returns>
	/// <param name="stealPlayer">Steal player.</param>
	/// <param name="beStealedPlayer">Be stealed player.</param>
	public static bool GetStealBallProbility(MyPlayerBase stealPlayer, MyPlayerBase beStealedPlayer) {
		// 盘球球员的盘球能力越强概率越大
		// 被铲球球员的控球能力越强概率越大
		// 守球的概率是 (铲球能力 + (1 - 控球能力)) / 2.0f

		float probility = (stealPlayer.m_dMyPlayerBaseData.m_pPlayerCapacity.StealProbability
			+ (1 - beStealedPlayer.m_dMyPlayerBaseData.m_pPlayerCapacity.ControlPower)) / 2.0f;

		// Note the comparison is <=: the roll succeeds when it lands at or below the computed
		// value, so success probability is that average.
		return (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) <= probility) ? true: false;
	}

	/// <summary>
	/// 根据守门员的手部的位置，判断是否接住球
	/// （守门员任一只手离球的距离小于一定的范围时， 接住球）
	/// </summary>
	/// <returns><c>true</c>, if facing catch ball successfully was gotten, <c>false</c> otherwise.</returns>
	/// <param name="goalKeeper">Goal keeper.</param>
	/// <param name="ballPos">Ball position.</param>
	public static bool GK_FacingCatchBall(MyPlayerBase goalKeeper, Vector3 ballPos) {
		bool catchBall = false;

		// In live play the hit test is recorded; during playback the recorded result is replayed
		// so the outcome matches the original run.
		if(!SoccerPitch.isPlayingBack){
			catchBall = (goalKeeper.m_dMyPlayerBaseData.m_pPlayer.leftHandCenter.position - ballPos).sqrMagnitude
				<= ParamLoader.GK_FacingCatchedBallSqr
				|| (goalKeeper.m_dMyPlayerBaseData.m_pPlayer.rightHandCenter.position - ballPos).sqrMagnitude
				<= ParamLoader.GK_FacingCatchedBallSqr;

			SaveDataRelativeToBody.AddBoolDataRelativeToBody(catchBall);
		}else{
			catchBall = SaveDataRelativeToBody.GetBoolDataRelativeToBody();
		}

		// 将球接住
		if(catchBall){
			return true;
		}

		return false;
	}

	/// <summary>
	/// 根据守门员的手部的位置，判断是否碰到球（推出或接住）
	/// （球的当前位置或旧位置离任一只手的距离小于接球范围时， 碰到球）
	/// </summary>
	/// <returns><c>true</c>, if push or pick ball was gotten, <c>false</c> otherwise.</returns>
	/// <param name="goalKeeper">Goal keeper.</param>
	/// <param name="ballPos">Ball position.</param>
	/// <param name="OldPos">Old ball position.</param>
	public static bool GK_PushOrPickBall(MyPlayerBase goalKeeper, Vector3 ballPos, Vector3 OldPos) {
		bool catchBall = false;

		if(!SoccerPitch.isPlayingBack){	
			// Checking both the current and previous ball positions lets a fast ball that passes
			// between hands in one frame still register.
			if((ballPos - goalKeeper.m_dMyPlayerBaseData.m_pPlayer.rightHandCenter.position).sqrMagnitude <= goalKeeper.m_dMyPlayerBaseData.CatchBallRangeSqr
				|| (ballPos - goalKeeper.m_dMyPlayerBaseData.m_pPlayer.leftHandCenter.position).sqrMagnitude <= goalKeeper.m_dMyPlayerBaseData.CatchBallRangeSqr
				|| (OldPos - goalKeeper.m_dMyPlayerBaseData.m_pPlayer.rightHandCenter.position).sqrMagnitude <= goalKeeper.m_dMyPlayerBaseData.CatchBallRangeSqr
				|| (OldPos - goalKeeper.m_dMyPlayerBaseData.m_pPlayer.leftHandCenter.position).sqrMagnitude <= goalKeeper.m_dMyPlayerBaseData.CatchBallRangeSqr)
				catchBall = true;

			// The write here and the read in playback must stay one per call, in the same order,
			// or replayed results drift out of step.
			SaveDataRelativeToBody.AddBoolDataRelativeToBody(catchBall);
		}else{
			catchBall = SaveDataRelativeToBody.GetBoolDataRelativeToBody();
		}

		// 将球接住
		if(catchBall){
			return true;
		}

		return false;
	}

	/// <summary>
	/// 根据球员的射门力量以及射门精准的属性判断是否射在目标上
	/// </summary>
	/// <returns><c>true</c>, if front court shoot aspiration was gotten, <c>false</c> otherwise.</returns>
	/// <param name="ShootPower">Shoot power.</param>
	/// <param name="ShootPrecise">Shoot precise.</param>
	public static bool GetFrontCourtShootAspiration(float ShootPower, float ShootPrecise) {
		return MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) < (ShootPower + ShootPrecise) / 2.0f;
	}

	/// <summary>
	/// Gets the AI player penality shoot position.
	/// </summary>
	/// <returns>The AI player penality shoot position.</returns>
	/// <param name="shooter">Shooter.</param>
	/// <param name="srcPosition">Source position.</param>
	public static Vector3 GetAIPlayerPenalityShootPosition(MyPlayerBase shooter, Vector3 srcPosition) {

		float gateXEdge = GameRegion.goalXEdge;
		float gateYEdge = GameRegion.goalYEdge;

		float shootPrecise = shooter.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise;

		Vector3 vGoal = shooter.Team().GetOpponents().HomeGoal().Center();
		vGoal.y = 0;

		Vector3 vShooter = shooter.Pos();
		// Within 8 units of the goal centre (64 squared) the shot target is left unchanged.
		if((vGoal - vShooter).sqrMagnitude < 64)
			return srcPosition;

		// Penalties scale precision by 1.2, so precision 0.84 or higher always hits the target.
		bool isInDoor =  MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) < 1.2f * shootPrecise;

		if(isInDoor){		// 如果直接射门
			SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedShootInTarget ++;
		}

		float defaultEdgeFactorX = 3.0f;
		float defaultEdgeFactorY = 1.8f;

		if(isInDoor)		// 如果射进了球门
			return srcPosition;

		// A miss picks one of five zones: 25 percent wide left, 25 percent wide right, 30 percent
		// over the bar, 10 percent high left, 10 percent high right. Offsets start at least 1 unit
		// beyond the post or 0.3 above the bar.
		float fRandNum1 = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f);
		if(fRandNum1 < 0.25f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -defaultEdgeFactorX, -1.0f) - gateXEdge;
		}else if(fRandNum1 < 0.5f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 1.0f, defaultEdgeFactorX) + gateXEdge;
		}else if(fRandNum1 < 0.8f){
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}else if(fRandNum1 < 0.9f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -defaultEdgeFactorX, -1.0f) - gateXEdge;
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}else{
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 1.0f, defaultEdgeFactorX) + gateXEdge;
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}

		return srcPosition;
	}

	/// <summary>
	/// 根据球员的射门精准度，射门力量以及能力算出最终的射门方向
	/// </summary>
	/// <returns>The AI player shoot position.</returns>
	/// <param name="shooter">Shooter.</param>
	/// <param name="srcPosition">Source position.</param>
	public static Vector3 GetAIPlayerShootPosition(MyPlayerBase shooter, Vector3 srcPosition) {

		float gateXEdge = GameRegion.goalXEdge;
		float gateYEdge = GameRegion.goalYEdge;

		float shootPrecise = shooter.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise;

		Vector3 vGoal = shooter.Team().GetOpponents().HomeGoal().Center();
		vGoal.y = 0;

		Vector3 vShooter = shooter.Pos();
		if((vGoal - vShooter).sqrMagnitude < 64)
			return srcPosition;

		// Open-play shots use precision unscaled, unlike the penalty version above.
		bool isInDoor =  MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f) < shootPrecise;

		if(isInDoor){		// 如果直接射门
			SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController.RedShootInTarget ++;
		}

		float defaultEdgeFactorX = 3.0f;
		float defaultEdgeFactorY = 1.8f;

		if(isInDoor)		// 如果射进了球门
			return srcPosition;

		float fRandNum1 = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0, 1.0f);
		if(fRandNum1 < 0.25f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -defaultEdgeFactorX, -1.0f) - gateXEdge;
		}else if(fRandNum1 < 0.5f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 1.0f, defaultEdgeFactorX) + gateXEdge;
		}else if(fRandNum1 < 0.8f){
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}else if(fRandNum1 < 0.9f){
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, -defaultEdgeFactorX, -1.0f) - gateXEdge;
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}else{
			srcPosition.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 1.0f, defaultEdgeFactorX) + gateXEdge;
			srcPosition.y = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0.3f, defaultEdgeFactorY) + gateYEdge;
		}

		return srcPosition;
	}

};

/// <summary>
/// 球员惯用脚
/// </summary>
public struct PlayerCustom {
	public WitchSide	CornerFoot;		// 角球惯用脚
	public WitchSide	GoalFoot;		// 射门惯用脚

	public PlayerCustom(WitchSide _CornerFoot, WitchSide _GoalFoot)
	{
		CornerFoot = _CornerFoot;
		GoalFoot = _GoalFoot;
	}

	public PlayerCustom(PlayerCustom copy)
	{
		CornerFoot = copy.CornerFoot;
		GoalFoot = copy.GoalFoot;
	}
};
