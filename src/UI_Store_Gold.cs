/*
 * Runs the gold panel of the store. Each purchase button's index is passed to the billing call,
 * price labels are filled from BillingManager.COINS_ADD, and a movie button plays an ad for gold.
 * SetMovieState sets the movie button's state and textures from whether ads are allowed and ready.
 * Update reruns SetMovieState each time the time regulator's period ends, so the button follows ad
 * readiness while the panel is shown.
 */
using UnityEngine;

public class UI_Store_Gold : MonoBehaviour 
{
    public MyButton[] bt_Button;
	public GUIText[] AddCoin;
	
	public GUITexture[] guiForMIRIZO;
	
	public GameObject[] AddFree;
	
	public MyButton btMovie;
	public GameObject objectMovies;
	public GUITexture MovieBack;
	public GUITexture MovieGold;
	public Texture[] MovieBackTextures;
	public Texture[] MovieGoldTextures;

    private bool bt_Enable = true;
	
	private FlexibleRealTimeController m_TimeRegulator = new FlexibleRealTimeController();

	#region main process
	
	void Update()
    {
		if (!bt_Enable)
			return;
		
        for (int n = 0; n < bt_Button.Length; n++)
        {
            if (bt_Button[n].isClick)
            {
                bt_Button[n].isClick = false;
				// The button's array index is the billing index passed on.
				BillingManager.instance.callBilling(n);
            }
        }
		
		if (btMovie.isClick)
		{
			btMovie.isClick = false;
			
			AndroidUnityInteract.PlayUnityAds(MoneyType.Golds);
			
			// Returning here skips the regulator check for this frame.
			return;
		}
		
		if (m_TimeRegulator.IsTimeEnd())
		{
			m_TimeRegulator.ReEnableRegulator();
			
			SetMovieState();
		}
	}
	
	#endregion
	
	#region exterior function
	
	public void Show()
	{
		base.gameObject.SetActiveRecursively(true);
		
		for (int i = 0; i < AddCoin.Length; i++)
		{
			// Label i shows COINS_ADD[i], so COINS_ADD needs at least as many entries as AddCoin.
			this.AddCoin[i].text = BillingManager.COINS_ADD[i].ToString();
		}
		
		if (AndroidUnityInteract.IsTVModeGame) {
			foreach (GameObject go in AddFree) {
				go.active = false;	
			}	
		}
		
		SetMovieState();
		
		if (AndroidUnityInteract.IsTVModeGame) {
			// Runs after SetMovieState, so in TV mode the movie button stays hidden even when ads
			// are available.
			objectMovies.SetActiveRecursively(false);
		}
		
		m_TimeRegulator.ResetPeriodTime(1f);
	}

	public void Hide()
	{
		base.gameObject.SetActiveRecursively(false);
	}

	public void EnableButtons()
	{
		bt_Enable = true;
		
		for (int i = 0; i < bt_Button.Length; i++)
		{
			bt_Button[i].buttonState = ButtonState.Normal;
		}
		
		// The movie button is not simply enabled; its state is recomputed from ad readiness.
		SetMovieState();
	}
	
	private void SetMovieState()
	{
		if (!AndroidUnityInteract.CanShowAdsVersion())
		{
			objectMovies.SetActiveRecursively(false);
			
			m_TimeRegulator.DisableRegulator();
			
			return;
		}
		
		if (AndroidUnityInteract.IsUnityAdsReady())
		{
			btMovie.buttonState = ButtonState.Normal;
			
			// Texture index 0 is the ready look and index 1 the unavailable look.
			MovieBack.texture = MovieBackTextures[0];
			MovieGold.texture = MovieGoldTextures[0];
		}
		else
		{
			btMovie.buttonState = ButtonState.Disable;
			
			MovieBack.texture = MovieBackTextures[1];
			MovieGold.texture = MovieGoldTextures[1];
		}
	}

	public void DisableButtons()
	{
		bt_Enable = false;
		
		for (int i = 0; i < bt_Button.Length; i++)
		{
			bt_Button[i].buttonState = ButtonState.Disable;
		}
		
		btMovie.buttonState = ButtonState.Disable;
	}
	#endregion
}
