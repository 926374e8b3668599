/*
 * Builds and scrolls the list of capacity cards the player has bought on the training screen, with
 * one row per card slot whose count is positive. Show counts those slots, sets the viewport and
 * scroll bounds, and CreateItems creates and places the rows in slot order. Update uses the same
 * touch handling as the player list: drags translate this object, releases snap it back inside
 * MinY..MaxY, and a tap that stayed on one row calls ClickedPlayerTrainingButton. That method
 * passes the row's card slot to UI_Training. DeleteOneCardCapacity refreshes or removes the last
 * touched row from the current count in GameData.
 */
using UnityEngine;

public class UI_Traning_PlayerTrainingList : MonoBehaviour 
{
	
	private UI_Training uiParent;
	
	//训练妹子
	public UI_Traning_PlayerTraningItem []uiTraningPlayerTraningList;
	
	public TopToDownIteamPara listItemPara;
	
	public Camera renderCam;
	
	public Texture []background;
	
	//策划给增加捐敌的文字描述
	public string[] ItemName = new string[] {"Pace","Shooting","Passing","Defending","Physical","GK"};
	
	/// <summary>
	/// While false, Update returns at once; EnableButtons and DisableButtons set it.
	/// </summary>
	private bool input = true;
	
	
	private Vector3 touchBeginPosition = Vector3.zero;
	private Vector3 touchEndPosition = Vector3.zero;
	
	private Vector3 accSpeed = Vector3.zero;
	private Vector3 acc = Vector3.zero;
	
	private bool beginAccRunTrigger;
	private bool beginUniformRunTrigger;
	
	private bool touchPictureArea;
	
	private float accTime;
	private float accCurrentTime;
	
	private float touchTime;
	
	private MoveTopDownState uniformMoveState;
	
	private bool isTouchingPlayerItemButton;
	
	/// <summary>
	/// Row last pressed, by touch or TV click; DeleteOneCardCapacity acts on this row, so it must
	/// still point at the row whose card was used.
	/// </summary>
	private int touchingIndex;
	private Vector2 touchMovePos = Vector2.zero;
	
	public void Show(UI_Training _uiParent, Camera _renderCam)
	{
		uiParent = _uiParent;
		
		// The camera is supplied by the caller, and its viewport is overwritten below.
		renderCam = _renderCam;
		
		listItemPara = new TopToDownIteamPara();
		listItemPara.camNormalizedViewPortRect = new Rect(0.028f, 0.143f, 0.297f, 0.649f);
		listItemPara.StartPostion = new Vector2(0,0.827f);
		listItemPara.isRecycle = false;
		listItemPara.YSpacing = -0.18f;
		listItemPara.renderCamera = renderCam;
		
		//训练列表的成员总数
		listItemPara.ItemNumber = 0;
		GameData.ReadMyBuyedCapicityCard();
		// Counts card slots with a positive count; CreateItems walks the same array with the same
		// test, so it fills exactly ItemNumber rows.
		for ( int i=0; i<GameData.My_Buyed_Capicity_Card.Length; ++i )
		{
			if ( (GameData.My_Buyed_Capicity_Card[i])>0) 
			{
				listItemPara.ItemNumber++;
			}
		}
	
		listItemPara.MoveSpeed = 3;
		
		listItemPara.MinY = 0;
		// Scroll limit: with 6 rows, 5 × 0.18 − 0.827 = 0.073; with 5 or fewer rows the value is
		// negative and is clamped to 0.0001.
		listItemPara.MaxY = Mathf.Max((listItemPara.ItemNumber-1)*(-listItemPara.YSpacing) - listItemPara.StartPostion.y, 0.0001f);
		
		listItemPara.MoveMinYOffset = -0.2f;
		listItemPara.MoveMaxYOffset = 0.2f;
		
		this.renderCam.rect = listItemPara.camNormalizedViewPortRect;
		
		CreateItems();
	}
	
	private void CreateItems()
	{	
		uiTraningPlayerTraningList = new UI_Traning_PlayerTraningItem[listItemPara.ItemNumber];
		
		Object obj = Resources.Load("UIPrefab/UI_Training_PlayerTrainingItem");
		
		// Next free row; it falls behind the card slot i whenever an earlier slot has no cards.
		int capacityIndex = 0;
		
		for(int i=0; i<GameData.My_Buyed_Capicity_Card.Length; ++i)
		{
			if ( (GameData.My_Buyed_Capicity_Card[i])>0) 
			{
				//创建item				
				uiTraningPlayerTraningList[capacityIndex] = (Instantiate( obj ) as GameObject).GetComponent<UI_Traning_PlayerTraningItem>();			
				uiTraningPlayerTraningList[capacityIndex].transform.parent = gameObject.transform;
			
							
				//升衔
				uiTraningPlayerTraningList[capacityIndex].capacityBackGround.texture = background[i/3];
				
				
				// Each group of three consecutive slots shares one attribute: i / 3 picks both the
				// background above and this name, so i must stay below 18 for the six names. i % 3
				// then picks the bonus +1, +3 or +5. Example: slot 7 gives 7 / 3 = 2, "Passing",
				// and 7 % 3 = 1, "+3".
				uiTraningPlayerTraningList[capacityIndex].capacityName.text = ItemName[i/3];
				
				//增加的属性
				uiTraningPlayerTraningList[capacityIndex].capacityAddStr.text = "+" + (((i%3)*2)+1).ToString();
				
				//卡剩余数量
				uiTraningPlayerTraningList[capacityIndex].capacityRemainNumber = GameData.My_Buyed_Capicity_Card[i];
				
				
				// A count of exactly 1 hides the counter badge; larger counts show the number.
				if ( uiTraningPlayerTraningList[capacityIndex].capacityRemainNumber == 1)
				{
					uiTraningPlayerTraningList[capacityIndex].capacityRemainBack.active = false;
					uiTraningPlayerTraningList[capacityIndex].capacityRemainStr.text = string.Empty;
				}
				else
				{
					uiTraningPlayerTraningList[capacityIndex].capacityRemainStr.text = (GameData.My_Buyed_Capicity_Card[i]).ToString();
				}
				
				// The card slot is kept on the row so clicks and DeleteOneCardCapacity can look up
				// its count in GameData.
				uiTraningPlayerTraningList[capacityIndex].capacityIndex = i;
				
				uiTraningPlayerTraningList[capacityIndex].renderCamera = renderCam;
				
				uiTraningPlayerTraningList[capacityIndex].bt_Choose.renderCam = listItemPara.renderCamera;
			
				// Rows are placed by row index, not card slot: row k sits at 0.827 − 0.18 × k, so
				// row 2 is at 0.467.
				uiTraningPlayerTraningList[capacityIndex].transform.position = 
				new Vector3(listItemPara.StartPostion.x, listItemPara.StartPostion.y+listItemPara.YSpacing * capacityIndex, uiTraningPlayerTraningList[capacityIndex].transform.position.z);
				capacityIndex++;
			}
			
		}

       
	}
	
	// Update is called once per frame
void Update () 
	{
		if (!input) 
		{
			return;
		}
		//按键的点击
		
		if (AndroidUnityInteract.IsTVModeGame) {

			// In TV mode, each row's isClick flag is consumed once and the row is recorded in
			// touchingIndex so DeleteOneCardCapacity targets it.
			for (int i=0; i<uiTraningPlayerTraningList.Length; ++i)
			{
				if ( uiTraningPlayerTraningList[i].bt_Choose.isClick )
				{
					touchingIndex = i;
					uiTraningPlayerTraningList[i].bt_Choose.isClick = false;
					ClickedPlayerTrainingButton(i);
				}
			}

		}
		//用户的点击
		if (Input.touchCount>0)
		{	 		
			if (Input.GetTouch(0).phase == TouchPhase.Began ) 
			{					
					
				// Touches starting outside this list's viewport leave touchPictureArea false, so
				// this list ignores the rest of the gesture.
				if (JudgeIfTouchInCamera(Input.GetTouch(0).position)) 
				{
					touchTime = 0;
					
					touchPictureArea = true;
					
					touchBeginPosition = Input.GetTouch(0).position;
					
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;
					
					isTouchingPlayerItemButton = false;
					
					// Clears click flags and takes the last row whose button contains the touch.
					// If none does, touchingIndex keeps its previous value but
					// isTouchingPlayerItemButton stays false.
					for(int i=0;i<uiTraningPlayerTraningList.Length;++i)
					{
						uiTraningPlayerTraningList[i].bt_Choose.isClick = false;
						
						if ( uiTraningPlayerTraningList[i].bt_Choose.IsPosIn(Input.GetTouch(0).position))
						{
							isTouchingPlayerItemButton = true;
							touchingIndex = i;
						}
					}
				}
			}
		}
		
		if (Input.touchCount>0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved && touchPictureArea)
			{
				touchTime += Time.deltaTime;
				
				touchEndPosition = Input.GetTouch(0).position;
			
				// Drag fraction of screen height times MoveSpeed 3: a 72 px drag on a 720 px
				// screen moves the list 0.3 units, allowed up to 0.2 beyond either bound.
				float moveWorldYDis = Input.GetTouch(0).deltaPosition.y/Screen.height;
				
				//限定一次操作索引不允许超出最大范围的长度=一个显示区域
				if (Mathf.Abs(moveWorldYDis)>0)
				{
					if (moveWorldYDis>0)
					{
						if (this.transform.position.y<listItemPara.MaxY+listItemPara.MoveMaxYOffset)
						{				
							MoveAll(0,listItemPara.MoveSpeed*moveWorldYDis,0);
						}
					}
					else
					{
						if (this.transform.position.y>listItemPara.MinY+listItemPara.MoveMinYOffset)
						{				
							MoveAll(0,listItemPara.MoveSpeed*moveWorldYDis,0);
						}
					}
				}
				
				//判定触控是否需要中止
				touchMovePos = touchEndPosition-touchBeginPosition;				
				touchMovePos.x/= Screen.width;
				touchMovePos.y/=Screen.height;
				// A move of more than 5% of the screen on either axis turns the touch into a drag
				// and cancels the tap.
				if (Mathf.Abs(touchMovePos.x)>0.05f || Mathf.Abs(touchMovePos.y) > 0.05f) {
					isTouchingPlayerItemButton = false;
				}
			}
		}
		
		if (Input.touchCount>0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Ended && touchPictureArea)
			{
				touchTime += Time.deltaTime;
				
				touchPictureArea = false;
				
				touchEndPosition = Input.GetTouch(0).position;
				
				// Released past a bound, the uniform snap-back below returns the list to it.
				if (this.transform.position.y>listItemPara.MaxY)
				{
					uniformMoveState = MoveTopDownState.Move_Top;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}
				else if (this.transform.position.y<listItemPara.MinY)
				{
					uniformMoveState = MoveTopDownState.Move_Down;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}
				else
				{	
					// Flick speed in screen heights per second, with touchTime floored at 0.1 s:
					// 360 px in 0.2 s on a 720 px screen gives 2.5 and accSpeed.y = 0.75, and
					// acc.y takes the opposite sign.
					if (touchTime <= 0.1f) {
						touchTime = 0.1f;
					}
					float moveWorldYSpeed = Mathf.Abs(touchEndPosition.y - touchBeginPosition.y)/Screen.height / touchTime;
					
					//设置滑动加速区域
					if (moveWorldYSpeed>1)
					{		
						accSpeed.y = (touchEndPosition.y-touchBeginPosition.y>0) ? (0.5f  + moveWorldYSpeed/10) : -(0.5f + moveWorldYSpeed/10);
					
						if (accSpeed.y < 0) 
						{
							acc.y = Mathf.Abs(acc.y);
						}
						else
						{
							acc.y = -Mathf.Abs(acc.y);
						}
						
						accTime = Mathf.Abs(accSpeed.y/acc.y);
						
						accCurrentTime = 0;
						
						beginAccRunTrigger = true;						
						beginAccRunTrigger = false;
						
					}
				}
			
				
				// A tap selects only if a drag never cancelled it and the release is still on the
				// same row's button.
				if (isTouchingPlayerItemButton)
				{
					if ( uiTraningPlayerTraningList[touchingIndex].bt_Choose.IsPosIn(Input.GetTouch(0).position) )
					{
						ClickedPlayerTrainingButton(touchingIndex);
					}
				}
			}
		}
		
		// Moves toward the bound at MoveSpeed units per second, then moves by the exact remaining
		// difference onto the bound and stops.
		if (beginUniformRunTrigger)
		{
			switch (uniformMoveState)
			{
			case MoveTopDownState.Move_Top:
				MoveAll(0,listItemPara.MoveSpeed*Time.deltaTime,0);
				if (this.transform.position.y>listItemPara.MaxY)
				{
					MoveAll(0, listItemPara.MaxY-this.transform.position.y,0);
					beginUniformRunTrigger = false;
				}
				break;
			
			case MoveTopDownState.Move_Down:
				MoveAll(0,-listItemPara.MoveSpeed*Time.deltaTime,0);
				
				if (this.transform.position.y<listItemPara.MinY)
				{
					MoveAll(0, listItemPara.MinY-this.transform.position.y,0);
					beginUniformRunTrigger = false;
				}
				break;
			}
		}
		
		// Fling motion: steps by accSpeed and slows it by acc, stopping after accTime or when a
		// bound is hit, where it clamps onto the bound.
		if (beginAccRunTrigger)
		{
			accCurrentTime+=Time.deltaTime;
			
			if ( accCurrentTime<accTime )
			{
				if (acc.y>0)
				{
					MoveAll(0, accSpeed.y*Time.deltaTime,0);
					if (this.transform.position.y<listItemPara.MinY)
					{
						MoveAll(0, listItemPara.MinY-this.transform.position.y,0);
						beginAccRunTrigger = false;
					}
				}
				else
				{
					MoveAll(0, accSpeed.y*Time.deltaTime,0);
					if (this.transform.position.y>listItemPara.MaxY)
					{
						MoveAll(0, listItemPara.MaxY-this.transform.position.y,0);
						beginAccRunTrigger = false;
					}
				}
				
				accSpeed.y += acc.y*Time.deltaTime;
			}
			else
			{
				beginAccRunTrigger = false;
			}
		}
		
	}
	
	private void MoveAll(float dx, float dy, float dz)
	{
		gameObject.transform.Translate(new Vector3(dx,dy,dz));
	}
	
	/// <summary>
	/// Converts the camera's normalized rect to pixels; on 1280×720 the rect from Show spans x
	/// 35.84 to 416 px and y 102.96 to 570.24 px, with edges included.
	/// </summary>
	public bool JudgeIfTouchInCamera(Vector3 pos)
	{ 
		
		Vector2 leftBottomPoint = new Vector2(listItemPara.renderCamera.rect.x*Screen.width,listItemPara.renderCamera.rect.y*Screen.height);
		Vector2 topRightPoint = new Vector2((listItemPara.renderCamera.rect.x+listItemPara.renderCamera.rect.width)*Screen.width, (listItemPara.renderCamera.rect.y+listItemPara.renderCamera.rect.height)*Screen.height);
		
		if ( pos.x>=leftBottomPoint.x && pos.x<=topRightPoint.x && pos.y>=leftBottomPoint.y && pos.y<=topRightPoint.y)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Lets Update handle input again and returns every row button to Normal.
	/// </summary>
	public void EnableButtons()
	{
		input = true;
		
		for (int i=0;i<uiTraningPlayerTraningList.Length;++i)
		{
			uiTraningPlayerTraningList[i].bt_Choose.buttonState = ButtonState.Normal;
		}
	}
	
	/// <summary>
	/// Stops all input handling in Update and shows every row button as disabled.
	/// </summary>
	public void DisableButtons()
	{
		input = false;
		
		for (int i=0;i<uiTraningPlayerTraningList.Length;++i)
		{
			uiTraningPlayerTraningList[i].bt_Choose.buttonState = ButtonState.Disable;
		}
	}
	
	/// <summary>
	/// Reports the card slot, not the row index, so the parent can address GameData directly.
	/// </summary>
	public void ClickedPlayerTrainingButton(int touchingIndex)
	{
		uiParent.ClickedAddCapcaity(uiTraningPlayerTraningList[touchingIndex].capacityIndex);
	}
	
	/// <summary>
	/// Refreshes the row in touchingIndex from the current GameData count for its card slot. A
	/// count of zero or less removes the row, a count of 1 hides the counter, and a larger count
	/// shows the new number.
	/// </summary>
	public void DeleteOneCardCapacity ()
	{
		if ( GameData.My_Buyed_Capicity_Card[uiTraningPlayerTraningList[touchingIndex].capacityIndex] <=0 )
		{
			// Removal rebuilds the array one shorter: rows before touchingIndex stay, and each
			// later row moves down one index and takes the position of the row it replaces,
			// closing the gap. Example with 4 rows and touchingIndex 1: new[2] = old[3] at
			// old[2]'s position, new[1] = old[2] at old[1]'s position, then old[1] is destroyed.
			UI_Traning_PlayerTraningItem[] tmp = new UI_Traning_PlayerTraningItem[uiTraningPlayerTraningList.Length];
						
			for(int i=0;i<uiTraningPlayerTraningList.Length;++i)
			{
				tmp[i] = uiTraningPlayerTraningList[i];
			}
						
			uiTraningPlayerTraningList = new UI_Traning_PlayerTraningItem[uiTraningPlayerTraningList.Length-1];
			
			for(int i=0; i<touchingIndex; ++i)
			{
				uiTraningPlayerTraningList[i] = tmp[i];
			}
			
			// Walking from the end downward reads tmp[i].transform.position before this loop has
			// moved that row.
			for (int i = uiTraningPlayerTraningList.Length-1; i>=touchingIndex ; i--)
			{
				uiTraningPlayerTraningList[i] = tmp[i+1];
				uiTraningPlayerTraningList[i].transform.position = tmp[i].transform.position;
			}
				
			Destroy( tmp[touchingIndex].gameObject );
			
			// ItemNumber and MaxY shrink with the list so the scroll bounds match the remaining
			// rows.
			listItemPara.ItemNumber--;
			
			listItemPara.MaxY = Mathf.Max((listItemPara.ItemNumber-1)*(-listItemPara.YSpacing) - listItemPara.StartPostion.y, 0.0001f);
				
		}
		else if ( GameData.My_Buyed_Capicity_Card[uiTraningPlayerTraningList[touchingIndex].capacityIndex] == 1)
		{
			// Same badge rule as CreateItems: a count of 1 shows no number.
			uiTraningPlayerTraningList[touchingIndex].capacityRemainBack.active = false;
			uiTraningPlayerTraningList[touchingIndex].capacityRemainNumber = 1;
			uiTraningPlayerTraningList[touchingIndex].capacityRemainStr.text = string.Empty;
		}
		else 
		{
			uiTraningPlayerTraningList[touchingIndex].capacityRemainNumber = GameData.My_Buyed_Capicity_Card[uiTraningPlayerTraningList[touchingIndex].capacityIndex];
			uiTraningPlayerTraningList[touchingIndex].capacityRemainStr.text = (uiTraningPlayerTraningList[touchingIndex].capacityRemainNumber).ToString();
		}
	}
}
