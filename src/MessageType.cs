using UnityEngine;

public enum MessageType
{
	/// <summary>
	/// NULL is 0, so an unset message type reads as NULL.
	/// </summary>
	NULL,
	/// <summary>
	/// Members are numbered by position, so inserting one shifts every later message value.
	/// </summary>
	Msg_GamePause,						//游戏暂停		
	Msg_GamePlaying	,					//游戏继续进行
	Msg_GameStart,						//游戏开始					
	Msg_GameOver,
	Msg_GameServe,
	Msg_WalkToPitch,					//走向球场
	Msg_ReturnToKickOffPosition,		//返回开球位置
	Msg_HasKickedOff,					//球员开球完毕
	Msg_GameTutorial,//游戏教程
		/// <summary>
		/// The deeper indentation here is only layout; these members still follow on in sequence.
		/// </summary>
		Msg_Defending,					//球员防守
		Msg_Attacking,					//球员进攻				
	Msg_ReceiveBall,					//接球
	Msg_SupportAttack,					//支援进攻
	Msg_Wait,							//接球状态，等待状态
	Msg_Dribble,
	Msg_DribbleToTurn,					//带球转身
	Msg_HasShoot,						//射门
	Msg_ReadyToShoot,					//准备射门
	Msg_ReadyToPass,					//准备传球
	Msg_RunToPursitBall,
	Msg_FirstTouchRock,					//手柄-控制球员
	Msg_EndTouchRock,
	Msg_ClickedA,						//手柄-点击A
	/// <summary>
	/// The A button has a click plus first, continued and ended touch phases; all four share one
	/// comment.
	/// </summary>
	Msg_ButtonAFirstTouched,			//手柄-点击A
	Msg_ButtonAContinuedTouched,		//手柄-点击A
	Msg_ButtonAEndedTouched,			//手柄-点击A
	Msg_ClickedB,						//手柄-点击B
	Msg_BeControlled,					//被控制
	Msg_ReturnCommonState,				//返回通常状态
	Msg_StealBallStartState,			//抢球开始
	
		/// <summary>
		/// These three sliding messages are indented only for layout and keep counting from the
		/// member above.
		/// </summary>
		Msg_PursuitBall,					//开始追逐球

		Msg_SlidingBall,					//铲球
		Msg_SlidingBallDropDown,			//铲球倒下去
		Msg_SlidingFouled,					//铲球犯规
		
	Msg_StealBall,						//断球
	Msg_BeStealed,						//被断掉
	Msg_WinScores,						//赢得了分数
	Msg_LoseScores,						//输掉了分数
	Msg_KickOut,						//球出界
	Msg_OppoentsKickOut,				//对面球出界
	/// <summary>
	/// The Reserve messages pair with the pitch_state members of the same name.
	/// </summary>
	Msg_GameMiddleReserve,         		//游戏中场开球
	Msg_GameEdgeReserve,         		//游戏界外球
	Msg_GameCornerReserve,         		//游戏角球开球
    Msg_GameGoalReserve,                //停止正在执行的进球状态
	Msg_GameIndirectFreeKick,			//间接任意球
	Msg_GameDirectFreeKick,				//直接任意球
	Msg_GamePenalties,					//点球大战
	Msg_GamePenaltiesHasShoot,			//点球大战射门
    Msg_GamePenaltyShootout,            //游戏点球大战进球开球
    
    /// <summary>
    /// These three goal messages cover receiving the ball, reverting to normal and stopping the
    /// run.
    /// </summary>
    Msg_GameGoalRunToReceiveBall,		//进球拿球的状态已经写好
    Msg_GameGoalReturnBack,				//进球断球，变回正常状态
    Msg_GameGoalStopRun,				//超出规定范围停止进球跑动

    Msg_GameCorenerReceiveBall,			//进球拿到进球的球
		
    /// <summary>
    /// The keeper has caught and thrown the ball; the next member is a teammate receiving it.
    /// </summary>
    Msg_GoalKeeperGetTheBall, //				守门员抓到且扔出了球
    Msg_GoalServeRunToReceiveBall,		//接到守门员开出的球
		//回调用
	Msg_HasOffside,					//宣布球员越位,判断是否射门犯规
	Msg_RefereeOutOfBounds,				//裁判判断出界
	Msg_RefereeCornerBall,				//裁判判断进球破门
	/// <summary>
	/// This is the last member; add new messages after it to keep the existing values.
	/// </summary>
	Msg_RefereeUpCard,					//裁判判断亮牌和红牌
}
