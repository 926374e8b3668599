using UnityEngine;

public enum pitch_state
{ 
	/// <summary>
	/// GameStartState is 0 and the default state.
	/// </summary>
	GameStartState,
	GameServe,
    GamePlaying,
	/// <summary>
	/// GameBallKickOut covers the time after the ball goes out, before a restart state is chosen.
	/// </summary>
	GameBallKickOut,//球出界还没结束
	/// <summary>
	/// The Reserve states pair with the MessageType Msg_Game...Reserve members.
	/// </summary>
	GameEdgeReserve,//界外球开球
	GameMiddleReserve,//中圈开球
	GameCornerReserve,//角球开球
	GameGoalReserve,//进球开球
	GameIndirectFreeKick,//间接任意球
	GameDirectFreeKick,//直接任意球
	/// <summary>
	/// GamePenalties is a single penalty; GamePenaltyShootout is the shootout.
	/// </summary>
	GamePenalties,//点球
    GamePenaltyShootout,//点球大战
	GamePause,
	GameOver,
    /// <summary>
    /// The offside, foul and tutorial states come last; add new states after them.
    /// </summary>
    GameOffside,//游戏越位行为过程
    GameFouled,//游戏犯规
    GameTutorial,//游戏教程
};
