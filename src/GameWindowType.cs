using UnityEngine;


public enum GameWindowType
{
	/// <summary>
	/// Delete_Club is 0 and the default window type.
	/// </summary>
	Delete_Club,					//删除俱乐部
	Delete_Country,					//删除国家
	Release_Player,					//释放球员
	Quit_Match,						//退出比赛
    Rate,   //评分界面
    FouledGameOver, //对面发生犯规界面
    LimitedBuySuccess,  //限时购买成功界面
    RetainWorldCupDatas,  //保留世界杯数据界面
    None
}
