using UnityEngine;

/// <summary>
/// Premium points panel. Button i buys billing product i+6 and shows that product's amount, so
/// bt_Button and AddCoin must line up with the same products.
/// </summary>
public class UI_Store_Points : MonoBehaviour {
	
	public MyButton[] bt_Button;			// button for button script to listen

	public GUIText[] AddCoin;				// coin number that add
	public GUITexture[] guiForMIRIZO;
	public GameObject[] AddFree;
	
	public MyButton btMovie;
	
	public GameObject objectMovies;				// 视频按钮
	public GUITexture MovieBack;				// 视频提示框
	public GUITexture MovieGold;				// 视频 金字样
	
	public Texture[] MovieBackTextures;			// we will change texture by state
	public Texture[] MovieGoldTextures;			// we will change texture by state
	
	private bool bt_Enable = true;
	
	private FlexibleRealTimeController
	m_TimeRegulator=new FlexibleRealTimeController();


	// Update is called once per frame
	void Update () {
		if (!bt_Enable)
			return;
		
		// button clicked
		for (int i=0;i<bt_Button.Length;i++)
		{
			if (bt_Button[i].isClick)			// button has been touched
			{
				// Cleared before the billing call so one tap starts exactly one purchase.
				bt_Button[i].isClick = false;
				// The offset of 6 must match the COINS_ADD[i+6] label in Show. For example, button
				// 0 buys product 6.
				BillingManager.instance.callBilling(i+6);
			}
		}
		
		if (btMovie.isClick)			// button has been touched
		{
			btMovie.isClick = false;
			AndroidUnityInteract.PlayUnityAds(MoneyType.Points);
		}
		else 
		{
			// The regulator is re-armed each time it ends, so ad readiness is rechecked once per
			// period while the panel is open.
			if(m_TimeRegulator.IsTimeEnd()){
				// 视频
				m_TimeRegulator.ReEnableRegulator();								
				SetMovieState();
			}
		}
	}
	
	// 显示
	public void Show ( )
	{
		gameObject.SetActiveRecursively(true);		// active mainobject
		for (int i=0;i<AddCoin.Length;i++)
		{
			AddCoin[i].text = BillingManager.COINS_ADD[i+6].ToString()+" Points"; 
		}

		if(AndroidUnityInteract.IsTVModeGame){
			// 电视盒子模式
			for (int i=0;i<AddFree.Length;i++)
			{
				AddFree[i].active=false;	
			}
		}

		SetMovieState();		// 影片状态
		
		// This runs after SetMovieState, which can hide the movie object but never activates it,
		// so TV mode stays hidden.
		if(AndroidUnityInteract.IsTVModeGame){
			// 电视盒子模式，看不了广告视频，去掉
			// 影片按钮不显示
			objectMovies.SetActiveRecursively(false);
		}
		
		m_TimeRegulator.ResetPeriodTime(1f);		// 刷新显示时间
	}
	
	// 隐藏
	public void Hide ( )
	{
		gameObject.SetActiveRecursively(false);		// active mainobject
	}
	
	// 激活按钮
	public void EnableButtons ()
	{
		bt_Enable = true;														// enable main script
		for ( int i=0; i<bt_Button.Length; i++ )
		{
			bt_Button[i].buttonState = ButtonState.Normal;						// button have been clicked can hold down
		}
		
		SetMovieState();												// 影片状态
		
	}
	
	private void SetMovieState(){				// 视频广告状态
		
		// Disabling the regulator stops the periodic recheck from Update for good.
		if(!AndroidUnityInteract.CanShowAdsVersion()){
			// 不显示广告
			objectMovies.SetActiveRecursively(false);	
			m_TimeRegulator.DisableRegulator();
			return;
		}
		
		// Index 0 holds the playable textures and index 1 the unavailable ones, so both texture
		// arrays need at least two entries.
		if(AndroidUnityInteract.IsUnityAdsReady()){				// 可以播
			btMovie.buttonState = ButtonState.Normal;
			MovieBack.texture=MovieBackTextures[0];
			MovieGold.texture=MovieGoldTextures[0];
		}else{													// 不可播
			btMovie.buttonState = ButtonState.Disable;							// disable button
			MovieBack.texture=MovieBackTextures[1];
			MovieGold.texture=MovieGoldTextures[1];
		}	
		
	}
	
	// 禁用按钮
	public void DisableButtons () 
	{
		bt_Enable = false;														// disable main script
		for ( int i=0; i<bt_Button.Length; i++ )
		{
			bt_Button[i].buttonState = ButtonState.Disable;						// button have been clicked can hold down
		}
		
		// The movie button is only restored by SetMovieState in EnableButtons, and only when an ad
		// is ready.
		btMovie.buttonState = ButtonState.Disable;						// disable button
		
	}
}
