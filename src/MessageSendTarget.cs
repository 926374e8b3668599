using UnityEngine;

public enum MessageSendTarget
{
	/// <summary>
	/// The targets are relative to the sender for teammates and opponents, but fixed for the blue
	/// and red teams.
	/// </summary>
	Mst_Pitch,//球场
	Mst_AllPlayers,//全部 
	Mst_AllTeammates,//我的队友
	Mst_AllOpponents,//我的对手	
	Mst_BlueTeam,					
	Mst_RedTeam	,
    /// <summary>
    /// Sends to every player except the goalkeeper, per its comment.
    /// </summary>
    Mst_AllPlayersExciptGK//全部 除去自己的守门员
}
