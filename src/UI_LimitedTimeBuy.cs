using UnityEngine;

/// <summary>
/// Limited-time offer, a pop-up over the main menu. Its clock starts the first time it is shown
/// and the offer ends OfferHours later. The menu brings it up by itself until the player closes it
/// once; after that only the menu's offer button opens it. Buying goes through the billing service.
/// </summary>
public class UI_LimitedTimeBuy : MonoInstance<UI_LimitedTimeBuy>, UIBase
{
	private const double OfferHours = 24;
	// The offer's product comes after the twelve coin and point packs.
	private const int LimitedTimeBuyProduct = 12;
	
	public GUIText textLeftTime;
	public MyButton bt_Buy;
	public MyButton bt_Close;
	
	public UI_LimitedTimeBuy_InputJoystickController uiLimitedTimeBuyMIRIZO;
	
	private bool bt_Enable = true;
	private System.DateTime offerEnd;
	
	public static bool IsOfferRunning()
	{
		return !GameData.ReadLimitedTimeHasShown() || OfferEnd() > System.DateTime.Now;
	}
	
	public static bool ShouldPopUp()
	{
		return IsOfferRunning() && !GameData.ReadLimitedTimeHasCancel();
	}
	
	private static System.DateTime OfferEnd()
	{
		return ReadAndSaveSystemTime.GetSavedSystemTime().AddHours(OfferHours);
	}
	
	public void Show(UI_LimitedTimeBuy_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		if (!GameData.ReadLimitedTimeHasShown())
		{
			GameData.SaveLimitedTimeHasShown(true);
			ReadAndSaveSystemTime.SetSavedSystemTime(System.DateTime.Now);
		}
		offerEnd = OfferEnd();
		UpdateLeftTime();
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiLimitedTimeBuyMIRIZO.CreateButtonRelative(this);
		}
		else
		{
			uiLimitedTimeBuyMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		UpdateLeftTime();
		
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiLimitedTimeBuyMIRIZO.MyUpdate();
		}
		
		if (bt_Buy.isClick)
		{
			bt_Buy.isClick = false;
			// Nothing is credited here: the billing service answers, and the pop-up stays up.
			BillingManager.instance.callBilling(LimitedTimeBuyProduct);
		}
		
		if (bt_Close.isClick || Input.GetKeyDown(KeyCode.Escape) || offerEnd <= System.DateTime.Now)
		{
			bt_Close.isClick = false;
			GameData.SaveLimitedTimeHasCancel(true);
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy, UI_Manage_Message.UMM_NULL);
			UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
		}
	}
	
	private void UpdateLeftTime()
	{
		System.TimeSpan left = offerEnd - System.DateTime.Now;
		if (left < System.TimeSpan.Zero)
		{
			left = System.TimeSpan.Zero;
		}
		textLeftTime.text = string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Buy.buttonState = ButtonState.Normal;
		bt_Close.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Buy.buttonState = ButtonState.Disable;
		bt_Close.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
