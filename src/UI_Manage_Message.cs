using UnityEngine;

public enum UI_Manage_Message
{
	/// <summary>
	/// UMM_NULL is 0. Messages mostly come in Show/Hide pairs, and the values are positional.
	/// </summary>
	UMM_NULL,
	
	/// <summary>
	/// Keep each Show member directly before its Hide member when inserting new screens.
	/// </summary>
	UMM_Show_UIMainMenu,
	UMM_Hide_UIMainMenu,		//关掉主菜单
	
	UMM_Show_UIDoubleTouch,
	UMM_Hide_UIDoubleTouch,		//关掉键盘操纵系统

	UMM_Show_UIPlaying,
	UMM_Hide_UIPlaying,			//关掉比分牌
	
	UMM_Show_GamePause,
	UMM_Hide_GamePause,			//关掉游戏暂停
	
	UMM_Show_UICareer,
	UMM_Hide_UICareer,			//关掉生涯模式
	
	
	/// <summary>
	/// Each Choose screen has a plain and an All variant, both paired.
	/// </summary>
	UMM_Show_UIChooseClub,
	UMM_Hide_UIChooseClub,		//关掉球队选择界面

	UMM_Show_UIChooseCountry,
	UMM_Hide_UIChooseCountry,		//关掉国旗选择界面
	
	UMM_Show_UIChooseClubAll,
	UMM_Hide_UIChooseClubAll,		//关掉球队选择界面

	UMM_Show_UIChooseCountryAll,
	UMM_Hide_UIChooseCountryAll,		//关掉国旗选择界面

	/// <summary>
	/// The left and right team pickers are separate pairs.
	/// </summary>
	UMM_Show_UIChooseSelectLeftTeamAll,
	UMM_Hide_UIChooseSelectLeftTeamAll,		//关掉比赛选择队伍界面

	UMM_Show_UIChooseSelectRightTeamAll,
	UMM_Hide_UIChooseSelectRightTeamAll,		//关掉比赛选择队伍界面
	
	
	UMM_Show_UITeamManagement,
	UMM_Hide_UITeamManagement,		//关掉球队管理界面

	UMM_Show_UIStanding,
	UMM_Hide_UIStanding,//积分榜
	
	UMM_Show_UIChooseKits,
	UMM_Hide_UIChooseKits,		//关掉选择队服的界面

	UMM_Show_MySquad,
	UMM_Hide_MySquad,					//关掉球员阵容分组的界面
	
	/// <summary>
	/// The group stage has a plain and an All pair.
	/// </summary>
	UMM_Show_GroupStage,
	UMM_Hide_GroupStage,				//关掉分组界面
	
	UMM_Show_GroupStageAll,
	UMM_Hide_GroupStageAll,				//关掉分组界面
	
	UMM_Show_SelectTeams,
	UMM_Hide_SelectTeams,				//关掉选择球队
	
	UMM_Show_Options,
	UMM_Hide_Options,			//关掉选项菜单
	
	UMM_Show_Transfers,
	UMM_Hide_Transfers,			//关掉交易大厅
	
	UMM_Show_Store,
	UMM_Hide_Store,				//关掉商店界面
	
	UMM_Show_Training,
	UMM_Hide_Training,			//关掉训练界面
//---------游戏相关
	UMM_Show_GameLoadingDirectly,
	UMM_Hide_GameLoadingDirectly,		//游戏进行的界面  直接消失
	
	/// <summary>
	/// This Hide has no matching Show; it hides the loading screen slowly.
	/// </summary>
	UMM_Hide_GameLoadingSlowly,			//游戏进行的界面  慢慢消失
	
	UMM_Show_GameBackGround,
	UMM_Hide_GameBackGround,//游戏背景
	
	/// <summary>
	/// This one is not a Show/Hide pair; it calls the load in the scene directly.
	/// </summary>
	UMM_Loading_GameLoadingScene,//直接调用场景里的load

	UMM_Show_GameStart,
	UMM_Hide_GameStart,			//关掉游戏启动
	
	UMM_Show_GameWindow,
	UMM_Hide_GameWindow,		//关掉游戏窗口	
	
	UMM_Show_GameMoney,
	UMM_Hide_GameMoney,			//显示游戏金币点券
	
	
	/// <summary>
	/// The end-of-game screens follow.
	/// </summary>
	UMM_Show_GameOver,
	UMM_Hide_GameOver,			//游戏结算界面

	UMM_Show_GameCoins,
	UMM_Hide_GameCoins,			//显示获得的游戏币界面
	
	UMM_Show_Fixtures,
	UMM_Hide_Fixtures,	//显示赛程安排界面
	
	UMM_Show_PlayingBack,
	UMM_Hide_PlayingBack,			//回放界面

	UMM_Show_Tutorial,
	UMM_Hide_Tutorial,			//关掉Tutorial界面
	
	UMM_Show_Help,
	UMM_Hide_Help,				//关掉帮助界面

	UMM_Show_LimitedTimeBuy,
	UMM_Hide_LimitedTimeBuy,//关掉限时界面
	
	UMM_Show_LoginAward,
	UMM_Hide_LoginAward,		//关掉登录奖励		
	/// <summary>
	/// The last pair: the hint to train players.
	/// </summary>
	UMM_Show_Club_HintsShouldTraning,//提示俱乐部训练球员
    UMM_Hide_Club_HintsShouldTraning,//关闭当前UI
}
