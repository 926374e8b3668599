/*
 * Shows the player's coin and point totals from GameData, with two add buttons. Awake leaves only
 * the root active so that Show, Hide and the button methods can still be called. HideAddTexture
 * turns off the add objects and disables both buttons.
 */
using UnityEngine;

public class UI_GameMoneyShow : MonoBehaviour
{
	public MyButton bt_MoneyAdd;
	public MyButton bt_PointAdd;
	public GUIText textMoney;
	public GUIText textPoint;
	public GameObject AddCoins;
	public GameObject AddPoints;

	// Use this for initialization
	void Awake ()
	{
		gameObject.SetActiveRecursively (false);
		// The root stays active while its children are off, so the component can still be reached
		// and shown later.
		gameObject.active = true; 

	}

	public void Show ()
	{
		gameObject.SetActiveRecursively (true);

		if (bt_MoneyAdd.MainGUITexture != null) {
			// Each add button's main texture is collapsed to zero scale whenever the panel is
			// shown.
			bt_MoneyAdd.MainGUITexture.transform.localScale = Vector3.zero;
		}
		
		if (bt_PointAdd.MainGUITexture != null) {
			bt_PointAdd.MainGUITexture.transform.localScale = Vector3.zero;
		}

		textMoney.text = GameData.ReadMySumCoins ().ToString ();
		textPoint.text = GameData.ReadMySumPoints ().ToString ();
	}
	
	public void Hide ()
	{
		gameObject.SetActiveRecursively (false);
	}
	
	public void EnableButtons ()
	{
		bt_MoneyAdd.buttonState = ButtonState.Normal;
		bt_PointAdd.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons ()
	{
		bt_MoneyAdd.buttonState = ButtonState.Disable;
		bt_PointAdd.buttonState = ButtonState.Disable;
	}

	public void UpdateCoins ()
	{
		// The totals are read again from GameData, so the text reflects any change made since
		// Show.
		textMoney.text = GameData.ReadMySumCoins ().ToString ();
		textPoint.text = GameData.ReadMySumPoints ().ToString ();
	}

	public void HideAddTexture ()
	{
		AddCoins.active = false;
		AddPoints.active = false;
		// Disabling here leaves both add buttons non-interactive as well as hidden.
		DisableButtons ();
	}
}
