/*
 * Shared enumerations for team colour and side, movement modes, animation clips, serve kinds and
 * player and referee roles. No member here sets an explicit value, so each takes its position from
 * 0, and inserting or reordering members changes the number behind any value stored or cast as an
 * int.
 */
using UnityEngine;


/// <summary>
/// blue is 0, so an unset team_color reads as blue.
/// </summary>
public enum team_color 
{ 
	blue,//蓝色
	red//红色
}

public enum team_region
{
    left,
    right
}


/// <summary>
/// Idle opens the second group at 6, right after RockControl at 5.
/// </summary>
public enum run_mode
{ 
	Arrive,
	Seek,
	PursuitBall,
	Dribble,
	Walk,
	RockControl,


	Idle,
	IdleTowardsBall,
	AppointVel,
	ArriveTowardsBall,
	PathFollowing,
}

/// <summary>
/// NULL is 0, so an unset animation_type reads as NULL.
/// </summary>
public enum animation_type { 
	NULL,
	Run_idle,
	Run_idleNoWait,
	Run_qiPao,
	Run_slowRun,
	Run_quickRun,
	Run_walk,
	Run_MoveLeft,
	Run_MoveRight,
	Run_Walk2,
	Run_Idle_TipToe,
	Run_Idle_MoveLeftAndRight,
	Run_Idle_Backhand,
	
	Steal_slidingBall,//抢球
	Steal_slidingDropDown,
	Steal_BeStealDropDown,
	
	Kick_passBall, //小脚传球
	
	Serve_jieWaiQiu,
	Serve_jieWaiQiuWait,
	Serve_zhongChangKaiQiu,
	Serve_cornerBall_L,
	Serve_cornerBall_R,
	
	HeadKick_touQiuFace,
	HeadKick_touQiuLeft,
	HeadKick_touQiuRight,
	
	StopBall_stopBallLow,
	StopBall_stopBallHigh,
	StopBall_stopBallChest,
	
	//带球转身
	Dribble_TurnLeft,
	Dribble_TurnRight,
	Dribble_TurnBack,
	Dribble_StopBall,	//停球转身
	
	//射门
	Shoot_Idle,
	Shoot_Running,
	
	//守门员
	GK_Idle,
	GK_MoveLeft,
	GK_MoveRight,
	GK_MoveForward,
	GK_MoveBack,
	
	GK_FacingPickUpLowBall,
	GK_FacingPickUpMiddleBall,
	GK_FacingPickUpHighBall,
	GK_FacingPushHighBall,
	GK_FacingCatchingBall,//迎面接球
	GK_PushLeftDownBall,//击左下球
	GK_PushLeftUpBall,  //击左上球
	GK_PushRightDownBall,//击右下球
	GK_PushRightUpBall,//击右上球
	
	GK_HungBallRunning,//悬挂足球运动
	GK_HungBallIdle,//悬挂足球等待
	GK_ThrowBallHigh,
	GK_ThrowBallLow,
	GK_ThrowBallKick,
	GK_GoalBallServeKick,
	
	Mixing_RunLookLeftFront,
	Mixing_RunLookLeftBack,
	Mixing_RunLookRightFront,
	Mixing_RunLookRightBack,
	Mixing_RunLookLeftBackHead,
	Mixing_RunLookRightBackHead,
	
	//裁判的状态
	Referee_CornerBallR,
	Referee_EdgeBallR,
	Referee_EdgeBallL,
	Referee_TakeCard,
	Referee_Offside,
	
	//犯规状态
	Foul_Foul1,//犯规1
	Foul_Foul2,//犯规2
}//动作

public enum ServeType
{
	/// <summary>
	/// MiddleServe is 0 and the default ServeType.
	/// </summary>
	MiddleServe,//中场开球
	EdgeServe,	//界外球
    CornerServe,//角球
	GoalServe,	//进球发球（守门员）
}

/// <summary>
/// Players run from center_forward at 0 to goal_keeper at 23; the three referee roles follow at 24
/// to 26.
/// </summary>
public enum PlayerRole
{
	center_forward,
	left_center_winger,
	right_center_winger,
	left_winger,
	right_winger,
	left_attacking_midfielder,
	attacking_midfielder,
	right_attacking_midfielder,
	left_midfielder,
	right_midfielder,
	midfielder,
	left_center_midfielder,
	right_center_midfielder,
	left_defending_midfielder,
	defending_midfielder,
	right_defending_midfielder,
	left_back,
	left_WingerBack,
	right_back,
	right_WingerBack,
	left_center_back,
	right_center_back,
	center_back,
	goal_keeper,
	
	//裁判
	top_referee,
	down_referee,
	
	main_referee,
}
