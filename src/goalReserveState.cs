using UnityEngine;

public enum goalReserveState
{ 
	/// <summary>
	/// beforeShoot is 0; the steps run in play order.
	/// </summary>
	beforeShoot,//射门动作之前的动作
	wait,//等待守门员的扔球
	isRunning,//球员跑向接球点
	reachShootPos,//到达射门点
	afterHit//射门后的动作
}
