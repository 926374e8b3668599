using UnityEngine;

public enum team_formation 
{ 
	/// <summary>
	/// The digits are the formation lines. Suffixed _1 to _3 are variants of the same shape.
	/// </summary>
	m_d_442_1,
	m_d_442_2,
	m_d_442_3,
	m_d_433_1,
	m_d_433_2,
	m_d_4231_1,
	m_d_4231_2,
	/// <summary>
	/// Each formation's lines add to ten outfield players, for example 5+3+2.
	/// </summary>
	m_d_532,
	m_d_4321,
	m_d_4141,
	m_d_541,
	m_d_3412 
}

public enum team_state 
{
	/// <summary>
	/// gameStart is 0 and the default team state.
	/// </summary>
	gameStart,
	gameOver,
	defending,
	attacking,
	/// <summary>
	/// The kickoff states are split by which side defends or attacks the restart.
	/// </summary>
	defendKickOff,
	attackKickOff,
	kickOut,
	OpponentKickOut,
	winScores,
	loseScores,
    /// <summary>
    /// The offside and sliding-foul states come after the score states.
    /// </summary>
    OffsideShow,//越位缓冲攻守比分
	SlidingFouled,
};
