/*
 * Drives one row of the training player list. Start works out the texture's size as a fraction of
 * the screen or render camera. Update uses that size each frame to hide rows that move out of the
 * 0 to 1 view and to show them again, keeping their chosen state. ShowGameObject picks the
 * selected or plain text set and the background.
 */
using UnityEngine;

public class UI_Training_PlayerItem : MonoBehaviour {
	
	void Start () {
		if(mainChildTexture == null)
		{
			mainChildTexture = guiTexture;

		}

		if(mainChildTexture == null)
		{
			Debug.LogError("add guitexture to " + name);
			return;
		}

		if(mainChildTexture.pixelInset.width<0 || mainChildTexture.pixelInset.height<0 )
		{
			Debug.LogWarning(mainChildTexture.name+ "'s  pixelInset.width or height could't < 0");
		}
		
		if(null == renderCamera)
		{
			// pixelInset is in pixels while position runs from 0 to 1, so the sizes are divided by
			// the screen size. For example, a 128-pixel wide inset on a 1280-pixel screen gives
			// 0.1.
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/Screen.width,mainChildTexture.pixelInset.height/Screen.height);
		}
		else
		{
			// With a render camera, that camera's pixel size is used instead.
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/renderCamera.pixelWidth,mainChildTexture.pixelInset.height/renderCamera.pixelHeight);
		}
	
	}
	
	public MyButton bt_Choose;
	
	public GUITexture guiPlayerColor;
	public GUITexture guiPlayerBlack;
	public GUITexture guiPlayerBlackForMIRIZO;
	public GUITexture guiPlayerGrade;
	
	public GUIText textPlayerStand_White;
	public GUIText textPlayerName_White;
	public GUIText textPlayerScore_White;
	public GUIText textPlayerMoney_White;
	
	public GUIText textPlayerStand_Black;
	public GUIText textPlayerName_Black;
	public GUIText textPlayerScore_Black;
	public GUIText textPlayerMoney_Black;
	
	public GameObject objectBackground;
	
	public GameObject objectButtonChoosed;
	
	public bool showBackground;
	
	public GameObject objectEmptyObject;

	
	public int score;
	public int money;
	public int ID;
	
	public GUITexture mainChildTexture;
	public Camera renderCamera;
	
	private Vector2 relativeWidthHeight;
	
	void Update()
	{

		if(isInScreen())
		{
			// objectEmptyObject's active flag is what tells whether the row is currently shown.
			if(objectEmptyObject.active == false)
			{
					ShowGameObject(choosed);
			}
			
		}
		else
		{
			if(objectEmptyObject.active == true)
			{
				HideGameObject();
			}
		}
		
	}
	
	private bool isInScreen()
	{
		float halfScaleX = mainChildTexture.transform.localScale.x *0.5f;
		float halfScaleY = mainChildTexture.transform.localScale.y *0.5f;
		
		// The row is off screen when its left or bottom edge is past 1, or when its right or top
		// edge, including the inset size, is below 0.
		if(mainChildTexture.transform.position.x - halfScaleX > 1 || mainChildTexture.transform.position.y - halfScaleY > 1)
			return false;
		if(mainChildTexture.transform.position.x +relativeWidthHeight.x+ halfScaleX < 0 || mainChildTexture.transform.position.y +relativeWidthHeight.y+ halfScaleY < 0)
			return false;
		
		return true;
	}
	
	private bool choosed;
	
	public void ShowGameObject(bool _choosed)
	{
		gameObject.SetActiveRecursively(true);
		
		choosed = _choosed;

		if (choosed)
		{
			// A chosen row shows the chosen overlay and hides the white texts; otherwise the black
			// texts are hidden.
			objectButtonChoosed.active = true;
			textPlayerStand_White.gameObject.active = false;
			textPlayerName_White.gameObject.active = false;
			textPlayerScore_White.gameObject.active = false;
			textPlayerMoney_White.gameObject.active = false;	
		}
		else
		{
			objectButtonChoosed.active = false;
			textPlayerStand_Black.gameObject.active = false;
			textPlayerName_Black.gameObject.active = false;
			textPlayerScore_Black.gameObject.active = false;
			textPlayerMoney_Black.gameObject.active = false;
		}
		
		if (!showBackground)
		{
			objectBackground.active = false;
		}
	}
	
	public void HideGameObject()
	{		
		gameObject.SetActiveRecursively(false);
		// The root is reactivated after the recursive hide so Update keeps running and can show
		// the row again.
		gameObject.active = true;
	}

}
