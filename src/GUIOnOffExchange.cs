/*
 * Drives an on/off switch built from GUITextures. Show snaps the button to MaxX (on) or MinX (off)
 * and shows the matching text and background. ExchangeOnOff flips the stored state. In the UI
 * loading scene it starts a slide that Update advances each frame until the button passes the far
 * bound and calls Show. In other scenes it calls Show at once.
 */
using UnityEngine;

public class GUIOnOffExchange : MonoBehaviour
{
	public GUITexture guiOnText,guiOffText;
	public GUITexture guiOnBackGround,guiOffBackGround;
	public GUITexture guiButton;
	public float MinX,MaxX;
	
	public float moveSpeed;
	
	private bool currentOnOff;  //On为True，Off为False
	/// <summary>
	/// Starts as MoveStop, so Update does nothing until ExchangeOnOff starts a slide.
	/// </summary>
	private ButtonMoveState currentMoveState;
	
	void Update () 
	{
		switch(currentMoveState)
		{
		case ButtonMoveState.MoveStop:
			break;
		case ButtonMoveState.MoveLeft:
			guiButton.transform.Translate(new Vector3(-moveSpeed*Time.deltaTime,0,0));
			if(guiButton.transform.position.x<=MinX)
			{
				// Show sets the move state back to MoveStop, which ends the slide.
				Show(false);
			}	
			break;
		case ButtonMoveState.MoveRight:
			guiButton.transform.Translate(new Vector3(moveSpeed*Time.deltaTime,0,0));
			if(guiButton.transform.position.x>=MaxX)
			{
				Show(true);
			}
			break;
		}		
	}
	public void Show(bool OnOff)
	{
		currentOnOff=OnOff;
		if(currentOnOff)
		{
			guiOnText.gameObject.active=true;
			guiOnBackGround.gameObject.active=true;
			guiButton.gameObject.active=true;
			
			guiOffText.gameObject.active=false;
			guiOffBackGround.gameObject.active=false;
			
			guiButton.transform.position=new Vector3(MaxX,guiButton.transform.position.y,
				guiButton.transform.position.z);
		}	
		else 
		{
			guiOnText.gameObject.active=false;
			guiOnBackGround.gameObject.active=false;
			guiButton.gameObject.active=true;
			
			guiOffText.gameObject.active=true;
			guiOffBackGround.gameObject.active=true;
			
			guiButton.transform.position=new Vector3(MinX,guiButton.transform.position.y,
				guiButton.transform.position.z);
		}	
		
		currentMoveState=ButtonMoveState.MoveStop;
	}
	public bool ExchangeOnOff()
	{
		if(GameLoadingControl.loadingWhichScene==LoadGameScene.Loading_UI)
		{
			if(currentOnOff)
			{
				// The new value is stored before the slide finishes, so the return value already
				// names the side the button is heading to.
				currentOnOff=false;
				
				currentMoveState=ButtonMoveState.MoveLeft;	
			}
			else 
			{	
				currentOnOff=true;
				
				currentMoveState=ButtonMoveState.MoveRight;
			}
		}
		else 
		{
			if(currentOnOff)
			{
				Show(false);		
			}
			else 
			{
				Show(true);
			}
		}
		return currentOnOff;
	}
}
