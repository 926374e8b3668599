using UnityEngine;

/// <summary>
/// Daily login award, a pop-up over the main menu. The first menu of a new day counts the days
/// logged in one after another (a missed day starts again at one); the award waits, even across
/// restarts, until it is collected, and pays more coins for a longer run.
/// </summary>
public class UI_LoginAward : MonoInstance<UI_LoginAward>, UIBase
{
	// Coins for day 1, 2, ... of a run; every day after the last pays the last.
	private static int[] AwardCoins = { 100, 150, 200, 300, 500 };
	
	public GUIText textDays;
	public GUIText textCoins;
	public MyButton bt_Get;
	
	public UI_DailyReward_InputJoystickController uiDailyRewardMIRIZO;
	
	private bool bt_Enable = true;
	private int awardCoins;
	
	/// <summary>
	/// Counts today's login once, then tells whether today's award is still to collect.
	/// </summary>
	public static bool IsAwardDue()
	{
		System.DateTime today = System.DateTime.Now.Date;
		System.DateTime lastLogin = new System.DateTime(GameData.ReadAwardLastLoginTime()).Date;
		if (lastLogin != today)
		{
			int days = 1;
			if (lastLogin == today.AddDays(-1))
			{
				days = GameData.ReadAwardHasContinuedLogin() + 1;
			}
			GameData.SaveAwardHasContinuedLogin(days);
			GameData.SaveAwardLastLoginTime(today.Ticks);
			GameData.SaveIsFirstTimeStartGameForEveryDayLogin(true);
		}
		return GameData.ReadIsFirstTimeStartGameForEveryDayLogin();
	}
	
	public void Show(UI_LoginAward_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		int days = Mathf.Max(1, GameData.ReadAwardHasContinuedLogin());
		awardCoins = AwardCoins[Mathf.Min(days, AwardCoins.Length) - 1];
		textDays.text = days.ToString();
		textCoins.text = awardCoins.ToString();
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiDailyRewardMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiDailyRewardMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiDailyRewardMIRIZO.MyUpdate();
		}
		
		// Closing the pop-up collects the award.
		if (bt_Get.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Get.isClick = false;
			GameData.SaveMySumCoins(GameData.ReadMySumCoins() + awardCoins);
			GameData.SaveIsFirstTimeStartGameForEveryDayLogin(false);
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LoginAward, UI_Manage_Message.UMM_NULL);
			UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Get.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Get.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
