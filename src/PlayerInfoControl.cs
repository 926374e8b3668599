/*
 * Shows a label above a player's head, made of a position icon, name text, background and arrow,
 * plus a shot-strength bar under it. Each frame both are placed by projecting the head into
 * viewport coordinates. ShowPlayerName fills in the label and fades it in, and Update moves it
 * from Appear to Showing when the fade time ends. ShowPlayerPass turns on the bar,
 * SetShowPassProgress sets its fill, and Update scales the bar width from that fill.
 */
using UnityEngine;

public class PlayerInfoControl : MonoBehaviour 
{
	public Texture[] GUIPlayerStand=new Texture[4];//0:FW 1:MF 2:DF 3:GA
	public GUITexture playerStandGUI;
	public GUIText playerNameAndNumber;
	public GUITexture playerBackGround;
	public GUITexture playerArrow;
	public GameObject ObjectPlayerName;
	public GUITextureScale guiScaleName;
	public GUITextureScale guiScalePass;
	
	//射门显示条
	public GUITexture guiPassStrength;
	
	private Player currentPlayer;
	public Camera renderCamera;
	/// <summary>
	/// Half sizes of the two scaled labels, read in Start. Their negated x shifts each label left
	/// by half its width from the projected head point.
	/// </summary>
	public Vector2 halfAreaName,halfAreaPass;
	public Vector3 nameStartOffsetPos,passStartOffsetPos;
	/// <summary>
	/// passStartRect keeps the bar's full inset from Start; passTempleRect is the working copy
	/// whose width is rewritten from passProgress.
	/// </summary>
	public Rect passStartRect,passTempleRect;
	private float passProgress;
	public enum ShowName
	{
		Appear,Showing,Disappear
	}
	
	private ShowName showingState;
	
	/// <summary>
	/// Times the fade-in: Appear waits for it to end, and then it is reset to 1 second.
	/// </summary>
	private FlexibleRealTimeController timeRegulator;
	
	void Start () 
	{
		timeRegulator=new FlexibleRealTimeController();
		
		halfAreaName=guiScaleName.GetHalfWidthAndHeight();
		halfAreaPass=guiScalePass.GetHalfWidthAndHeight();

		nameStartOffsetPos=new Vector3(-halfAreaName.x,0.02f,0f);
		passStartOffsetPos=new Vector3(-halfAreaPass.x,0.1f,0f);
		
		passStartRect=guiPassStrength.pixelInset;
		passTempleRect=passStartRect;
	}
	void Update () 
	{
		//显示球员姓名
		if(guiScaleName.enabled && currentPlayer)
		{
			ObjectPlayerName.transform.position=renderCamera.WorldToViewportPoint(currentPlayer.headTransform.position)+nameStartOffsetPos;
			
			switch(showingState)
			{
			case ShowName.Appear:
				if(timeRegulator.IsTimeEnd())
				{
					// When the fade time ends, the three textures are set to alpha 0.5 and the
					// state moves on to Showing.
					playerStandGUI.color=new Color(0.5f,0.5f,0.5f,0.5f);
					playerBackGround.color=new Color(0.5f,0.5f,0.5f,0.5f);
					playerArrow.color=new Color(0.5f,0.5f,0.5f,0.5f);
					
					timeRegulator.ResetPeriodTime(1.0f);
					
					showingState=ShowName.Showing;
				}
				break;
			case ShowName.Showing:

				break;
			case ShowName.Disappear:
				if(timeRegulator.IsTimeEnd())
				{
					DisableName();
				}
				break;
			}
		}
		
		//显示射门力度
		if(guiPassStrength.gameObject.active && currentPlayer)
		{
			guiScalePass.transform.position=renderCamera.WorldToViewportPoint(currentPlayer.headTransform.position)+passStartOffsetPos;
			// For example, a full width of 200 and a progress of 0.4 give a bar 80 wide.
			passTempleRect.width=passStartRect.width*passProgress;

			guiScalePass.guiTexture.pixelInset=passTempleRect;
		}
	}

	#region  显示球员名字相关
	public void ShowPlayerName(Player _currentPlayer)
	{
		// A missing player is ignored, and the label keeps its previous player.
		if(!_currentPlayer)
		{
			return ;
		}
		
		currentPlayer=_currentPlayer;
		
		ObjectPlayerName.SetActiveRecursively(true);
		
		//...根据球员类型选择不同的GUITexture球员站位图显示。
		switch(_currentPlayer.m_player.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
		{
		case PlayerFourPosition.forward:
			playerStandGUI.texture=GUIPlayerStand[0];
			break;
		case PlayerFourPosition.halfback:
			playerStandGUI.texture=GUIPlayerStand[1];
			break;
		case PlayerFourPosition.rearguard:
			playerStandGUI.texture=GUIPlayerStand[2];
			break;
		case PlayerFourPosition.goalKeeper:
			playerStandGUI.texture=GUIPlayerStand[3];
			break;
		}
		
		//球员信息
		playerNameAndNumber.text=
				_currentPlayer.m_player.m_dMyPlayerBaseData.m_PlayerInfo.playerStand+" "+
				_currentPlayer.m_player.m_dMyPlayerBaseData.m_PlayerInfo.playerName;
		
		
		ObjectPlayerName.transform.position=renderCamera.WorldToViewportPoint(currentPlayer.headTransform.position)+nameStartOffsetPos;
		
		// The strength bar is emptied here as well, so a new label never starts with an old fill.
		passProgress=0;
		passTempleRect.width=passStartRect.width*passProgress;
		guiScalePass.guiTexture.pixelInset=passTempleRect;
		
		playerStandGUI.color=new Color(0.5f,0.5f,0.5f,0f);
		playerBackGround.color=new Color(0.5f,0.5f,0.5f,0f);
		playerArrow.color=new Color(0.5f,0.5f,0.5f,0f);

		float aniSpeed=0.5f;
		playerStandGUI.animation["UI_TextureAppear"].speed=aniSpeed;
		playerBackGround.animation["UI_TextureAppear"].speed=aniSpeed;
		playerArrow.animation["UI_TextureAppear"].speed=aniSpeed;
		// At half speed the clip takes twice its length, so a 0.5 s clip gives a 1 s wait before
		// Showing.
		timeRegulator.ResetPeriodTime(playerStandGUI.animation["UI_TextureAppear"].length/aniSpeed);
		
		playerStandGUI.animation.Play("UI_TextureAppear");
		playerBackGround.animation.Play("UI_TextureAppear");
		playerArrow.animation.Play("UI_TextureAppear");
		
		showingState=ShowName.Appear;
	}
	#endregion
	#region  显示球员射门操作相关
	public void ShowPlayerPass(Player _currentPlayer)
	{
		// The bar is reset before the null check, so the fill is cleared even when no player is
		// given.
		passProgress=0;
		passTempleRect.width=passStartRect.width*passProgress;
		guiScalePass.guiTexture.pixelInset=passTempleRect;
		
		if(!_currentPlayer)
		{
			return ;
		}
		
		currentPlayer=_currentPlayer;
		
		guiPassStrength.gameObject.active=true;
		passTempleRect.width=0;
		guiPassStrength.guiTexture.pixelInset=passTempleRect;
		
		guiScalePass.transform.position=renderCamera.WorldToViewportPoint(currentPlayer.headTransform.position)+nameStartOffsetPos+passStartOffsetPos;
	}
	public void SetShowPassProgress(float _passProgress)
	{
		// Values outside 0..1 are clamped, so 1.3 becomes 1. Update applies the value on the next
		// frame.
		passProgress=Mathf.Clamp(_passProgress,0f,1.0f);
	}
	public void DisableName()
	{
		ObjectPlayerName.SetActiveRecursively(false);
	}
	public void DisablePassShow()
	{
		passProgress=0;
		passTempleRect.width=passStartRect.width*passProgress;
		guiScalePass.guiTexture.pixelInset=passTempleRect;
		
		guiPassStrength.gameObject.active=false;
	}
	public void DisableNameAndPass()
	{
		DisableName();
		DisablePassShow();
	}
	#endregion
}
