/*
 * Builds and drives a vertically scrolling list of the current team's players for the training
 * screen, shown through its own render camera whose viewport is set in Show. Show reads the club
 * or country squad, sizes the list and calls CreateItems, which creates one row per player, sorts
 * the rows by score and lays them out; Show then selects row 0. Update runs only while the input
 * flag is set, and EnableButtons and DisableButtons toggle that flag. It turns the first touch
 * into drags that translate this object, which is the parent of every row, snaps it back inside
 * MinY..MaxY on release, and turns taps that stayed on one row into a selection.
 * ClickedPlayerItemButton keeps one row highlighted and reports its player ID to the parent
 * UI_Training.
 */
using UnityEngine;

public class UI_Traning_PlayerList : MonoBehaviour 
{
	UI_Training uiParent;
	
	//训练妹子
	public UI_Training_PlayerItem []uiTraningPlayerList;
	
	/// <summary>
	/// After SortSubstuteItem, entry k holds the creation-order index of the row now at position k;
	/// creation order is starters, then substitutes, then the other teammates.
	/// </summary>
	public int []uiTraningPlayerListRank;//显示的排名
	
	
	public TopToDownIteamPara listItemPara;
	
	/// <summary>
	/// Indexed by UI_MySquad_SubstuteList.GetStandIndex of each player's stand string, so it needs
	/// an entry for every index that method returns.
	/// </summary>
	public Texture []guiStandTag;
	
	/// <summary>
	/// Indexed directly by PlayerProperties.grade, so every grade value must be a valid index here.
	/// </summary>
	public Texture []guiPlayerGrade;
	
	public Camera renderCam;
	
	GameMode currentGameMode;
	
	/// <summary>
	/// While false, Update returns at once, so neither touches nor TV-mode clicks are handled.
	/// </summary>
	private bool input = true;
	
	private Vector3 touchBeginPosition = Vector3.zero;
	private Vector3 touchEndPosition = Vector3.zero;
	
	private Vector3 accSpeed = Vector3.zero;
	private Vector3 acc = Vector3.zero;
	
	private bool beginAccRunTrigger;
	private bool beginUniformRunTrigger;
	
	/// <summary>
	/// True only between a Began touch that landed inside the list's viewport and its Ended phase;
	/// the Moved and Ended handling ignore touches that began elsewhere.
	/// </summary>
	private bool touchPictureArea;
	
	private float accTime;
	private float accCurrentTime;
	
	private float touchTime;
	
	private MoveTopDownState uniformMoveState;
	
	/// <summary>
	/// Set on Began when the touch starts over a row button and cleared once the finger drifts too
	/// far; touchingIndex below is the row that was under the finger.
	/// </summary>
	private bool isTouchingPlayerItemButton;
	
	private int touchingIndex;
	
	/// <summary>
	/// Row currently highlighted, or -1 before the first selection, so ClickedPlayerItemButton has
	/// nothing to hide on its first call.
	/// </summary>
	private int beforeTouchIndex = -1;
	
	private Vector2 touchMovePos = Vector2.zero;
	
	
	public void Show(UI_Training _uiParent)
	{
		uiParent = _uiParent;
				
		// Only replaced for GM_Club and GM_Country; any other mode keeps this fresh instance.
		CountryTeamProperties tempProperty = new CountryTeamProperties();
		
		currentGameMode = GameData.ReadCurrentSelectWhichGameMode();
		
		switch (currentGameMode)
		{
		case GameMode.GM_Club:
			tempProperty = ReadTeamAndPlayerData.GetTeamClubCurrentData();
			break;
			
		case GameMode.GM_Country:
			tempProperty = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
			break;
		}
		
		
		listItemPara = new TopToDownIteamPara();
		// Viewport in normalized screen units (x, y, width, height); JudgeIfTouchInCamera converts
		// the same rect to pixels to decide whether a touch belongs to this list.
		listItemPara.camNormalizedViewPortRect = new Rect(0.617f, 0.143f, 0.364f, 0.65f);
		listItemPara.StartPostion = new Vector2(0,0.875f);
		listItemPara.isRecycle = false;
		listItemPara.YSpacing = -0.122f;
		listItemPara.renderCamera = renderCam;
		
		//训练列表的成员总数
		listItemPara.ItemNumber = 0;
		
		GameData.ReadClubModeBuyPlayers();
		// Row count is the starters plus 7 substitutes plus the other teammates, matching the
		// three copy loops in CreateItems; a different substitute count in either place would
		// overrun the array or leave entries unset.
		listItemPara.ItemNumber += GlobalDefine.TeamMatesNumber + 7 + tempProperty.otherTeammatesNumber;		
		
		listItemPara.MoveSpeed = 2;
		
		listItemPara.MinY = 0;
		// Farthest the list can scroll up: the span from the first row to the last minus the
		// starting height. With 20 rows, 19 × 0.122 − 0.875 = 1.443; when the rows fit, for
		// example 5 rows giving −0.387, the value is clamped to 0.0001 so MaxY stays above MinY.
		listItemPara.MaxY = Mathf.Max((listItemPara.ItemNumber-1)*(-listItemPara.YSpacing) - listItemPara.StartPostion.y, 0.0001f);
		
		listItemPara.MoveMinYOffset = -0.2f;
		listItemPara.MoveMaxYOffset = 0.2f;
		
		this.renderCam.rect = listItemPara.camNormalizedViewPortRect;
		
		CreateItems(tempProperty);
		
		// Selects the first row after sorting, which is the highest scoring player, and shows that
		// player's info in the parent.
		ClickedPlayerItemButton(0);
	}
	
	private void CreateItems(CountryTeamProperties tempProperty)
	{	
		uiTraningPlayerList = new UI_Training_PlayerItem[listItemPara.ItemNumber];
		uiTraningPlayerListRank = new int[listItemPara.ItemNumber];
		GameData.ReadClubModeBuyPlayers();		
		// Player IDs in creation order; the row built at index i shows the player whose ID is
		// relatedTeammates[i].
		int[] relatedTeammates = new int[listItemPara.ItemNumber];
		
		int num = 0 ;
		for(int i=0; i<GlobalDefine.TeamMatesNumber; ++i)//所有的首发人员
	    {
			relatedTeammates[num++] = tempProperty.teammatesStarting[i];
	    }

		for(int i=0; i<7; ++i)//所有的替补人员
		{
			relatedTeammates[num++] = tempProperty.teammatesSubstitutes[i];
		}
		
		for(int i=0; i<tempProperty.otherTeammatesNumber; ++i)//其他所有人员
		{
			relatedTeammates[num++] = tempProperty.otherTeammates[i];
		}
		
		Object obj = Resources.Load("UIPrefab/UI_Training_PlayerItem");
		PlayerProperties tmpPlayerInit = null;
		PlayerAddProperties tmpPlayerAdd = null;
		
		for(int i=0; i<listItemPara.ItemNumber; ++i)
		{
			//创建item				
			uiTraningPlayerList[i] = (Instantiate( obj ) as GameObject).GetComponent<UI_Training_PlayerItem>();			
			// Parenting every row under this object lets MoveAll scroll the whole list by
			// translating only the parent.
			uiTraningPlayerList[i].transform.parent = gameObject.transform;
		
		    tmpPlayerInit = ReadTeamAndPlayerData.GetPlayerInitialData(relatedTeammates[i]);
			// Bonus data comes from the club or world-cup table to match the mode read in Show.
			switch (currentGameMode)
			{
			case GameMode.GM_Club:
				tmpPlayerAdd = ReadTeamAndPlayerData.GetClubPlayerAddData(relatedTeammates[i]);
				break;
			
			case GameMode.GM_Country:
				tmpPlayerAdd = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(relatedTeammates[i]);
				break;
			}
			//名字
			uiTraningPlayerList[i].textPlayerName_White.text = tmpPlayerInit.name;
			uiTraningPlayerList[i].textPlayerName_Black.text = tmpPlayerInit.name;
			
			//位置			
			uiTraningPlayerList[i].textPlayerStand_White.text = tmpPlayerInit.stand;
			uiTraningPlayerList[i].textPlayerStand_Black.text = tmpPlayerInit.stand;
			
			//分数	
            uiTraningPlayerList[i].textPlayerScore_Black.text = tmpPlayerAdd.GetPlayerScore(tmpPlayerInit).ToString();
		    uiTraningPlayerList[i].textPlayerScore_White.text = uiTraningPlayerList[i].textPlayerScore_Black.text;				
			//颜色
			uiTraningPlayerList[i].guiPlayerColor.texture = guiStandTag[UI_MySquad_SubstuteList.GetStandIndex(tmpPlayerInit.stand)];		
			
			//评级
			uiTraningPlayerList[i].guiPlayerGrade.texture = guiPlayerGrade[tmpPlayerInit.grade];
				
			//价钱
			uiTraningPlayerList[i].textPlayerMoney_White.text = tmpPlayerInit.buyMoney.ToString();
			uiTraningPlayerList[i].textPlayerMoney_Black.text = tmpPlayerInit.buyMoney.ToString();
			
			
			//数值
			uiTraningPlayerList[i].score = tmpPlayerAdd.GetPlayerScore(tmpPlayerInit);
			uiTraningPlayerList[i].ID = tmpPlayerInit.ID;
			uiTraningPlayerList[i].money = tmpPlayerInit.buyMoney;
			
			uiTraningPlayerList[i].bt_Choose.renderCam = listItemPara.renderCamera;
			
			
		}

		// Sorting must happen before the layout loop below, because positions are assigned by
		// array index, not by creation order.
		SortSubstuteItem();//排序替补席

        for(int i=0;i<uiTraningPlayerList.Length;++i)
        {
			uiTraningPlayerList[i].transform.position = 
				new Vector3(listItemPara.StartPostion.x, listItemPara.StartPostion.y+listItemPara.YSpacing*i, uiTraningPlayerList[i].transform.position.z);
			// Odd rows get a background, so the list is striped starting with the second row.
			if (i%2==0) 
			{
				uiTraningPlayerList[i].showBackground = false;
			}
			else
			{
				uiTraningPlayerList[i].showBackground = true;
			}	
			// Every row starts unhighlighted; the ClickedPlayerItemButton(0) call in Show then
			// highlights the first one.
			uiTraningPlayerList[i].ShowGameObject(false);
        }		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (!input) {
			return;
		}
		//按键的点击

		if (AndroidUnityInteract.IsTVModeGame) {

			// In TV mode, presses arrive as isClick flags on each row; the flag is cleared before
			// selecting so each press is handled once.
			for (int i=0; i<uiTraningPlayerList.Length; ++i)
			{
				if ( uiTraningPlayerList[i].bt_Choose.isClick )
				{
					uiTraningPlayerList[i].bt_Choose.isClick = false;
					ClickedPlayerItemButton(i);
				}
			}

		}
		
		
		//用户的点击
		if (Input.touchCount>0)
		{	 		
			if (Input.GetTouch(0).phase == TouchPhase.Began ) 
			{					
					
				// Touches that begin outside the list's viewport are ignored for the whole gesture
				// because touchPictureArea stays false.
				if (JudgeIfTouchInCamera(Input.GetTouch(0).position)) 
				{
					touchTime = 0;
					
					touchPictureArea = true;
					
					touchBeginPosition = Input.GetTouch(0).position;
					
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;
					
					isTouchingPlayerItemButton = false;
					
					touchingIndex = -1;
					// Clears stale click flags and finds the button under the finger; if several
					// contain the point, the last one in array order is kept.
					for(int i=0;i<uiTraningPlayerList.Length;++i)
					{
						uiTraningPlayerList[i].bt_Choose.isClick = false;
						
						if ( touchingIndex!=i )
						{
							if ( uiTraningPlayerList[i].bt_Choose.IsPosIn(Input.GetTouch(0).position))
							{
								isTouchingPlayerItemButton = true;
								touchingIndex = i;
							}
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
			
				// Drag delta as a fraction of screen height, scaled by MoveSpeed: a 72 px drag on
				// a 720 px screen gives 0.1 and moves the list 0.2 units.
				float moveWorldYDis = Input.GetTouch(0).deltaPosition.y/Screen.height;
				
				//限定一次操作索引不允许超出最大范围的长度=一个显示区域
				if (Mathf.Abs(moveWorldYDis)>0)
				{
					if (moveWorldYDis>0)
					{
						// Dragging may go up to 0.2 past MaxY, or 0.2 below MinY on the way down;
						// the release handling below pulls the list back inside.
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
				// A tap is cancelled when the finger has moved more than 5% on either axis, so a
				// drag that scrolls the list does not pick the row it ends on.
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
				
				// Released past either bound, the uniform snap-back below takes over.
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
					// touchTime is floored at 0.1 s so a very short touch cannot yield a huge
					// speed. Example on a 720 px screen: 360 px in 0.2 s gives 0.5 / 0.2 = 2.5,
					// above 1, so accSpeed.y = 0.5 + 0.25 = 0.75 upward.
					if (touchTime <= 0.1f) {
						touchTime = 0.1f;
					}
					float moveWorldYSpeed = Mathf.Abs(touchEndPosition.y - touchBeginPosition.y)/Screen.height / touchTime;
					
					//设置滑动加速区域
					if (moveWorldYSpeed>1)
					{		
						accSpeed.y = (touchEndPosition.y-touchBeginPosition.y>0) ? (0.5f  + moveWorldYSpeed/10) : -(0.5f + moveWorldYSpeed/10);
					
						// acc.y is given the sign opposite to accSpeed.y so it slows the fling;
						// accTime is how long that takes to bring the speed to zero.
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
			
				
				// A tap selects a row only if dragging did not cancel it and the release point is
				// still inside the same row's button.
				if (isTouchingPlayerItemButton)
				{
						if ( uiTraningPlayerList[touchingIndex].bt_Choose.IsPosIn(Input.GetTouch(0).position) )
						{
							ClickedPlayerItemButton(touchingIndex);
						}
				}
			}
		}
		
		// Moves at MoveSpeed units per second (2 × 0.016 = 0.032 per frame at 60 fps); once y is
		// beyond the bound, it moves by the exact difference back onto the bound and stops.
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
		
		// Fling motion: steps by accSpeed each frame and reduces it by acc. It stops when accTime
		// has elapsed or a bound is reached, clamping onto that bound.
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
		// Translate works in the object's local space by default; the rows move with it because
		// they are its children.
		gameObject.transform.Translate(new Vector3(dx,dy,dz));
	}
	
	public bool JudgeIfTouchInCamera(Vector3 pos)
	{ 
		
		// Example for a 1280×720 screen and the rect from Show: x spans 789.76 to 1255.68 px and y
		// spans 102.96 to 570.96 px, with edges counted as inside.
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
	/// Lets Update handle input again and returns every row button to the Normal state, undoing
	/// DisableButtons.
	/// </summary>
	public void EnableButtons()
	{
		input = true;
		
		for (int i=0;i<uiTraningPlayerList.Length;++i)
		{
			uiTraningPlayerList[i].bt_Choose.buttonState = ButtonState.Normal;
		}
	}
	
	/// <summary>
	/// Stops all input handling in Update and shows every row button as disabled.
	/// </summary>
	public void DisableButtons()
	{
		input = false;
		
		for (int i=0;i<uiTraningPlayerList.Length;++i)
		{
			uiTraningPlayerList[i].bt_Choose.buttonState = ButtonState.Disable;
		}
	}
	
	public void SortSubstuteItem()
	{
		//rank
		for (int i=0;i<uiTraningPlayerListRank.Length;++i)
		{
			// Starts from the identity rank; each swap below swaps ranks too, so ranks follow
			// their rows.
			uiTraningPlayerListRank[i] = i;
		}
		
		int biggestOrSmallestIndex = 0;
		
		//从大到小
		UI_Training_PlayerItem tmpPlayerItem;
		
        // Selection sort, highest score first; equal scores keep no guaranteed order. Example:
        // scores [50, 80, 70] become [80, 70, 50] with ranks [1, 2, 0].
        for(int i=0;i<uiTraningPlayerList.Length-1;++i)
        {
			biggestOrSmallestIndex = i;
			for(int j=i+1; j<uiTraningPlayerList.Length; ++j)
			{
				if (uiTraningPlayerList[j].score > uiTraningPlayerList[biggestOrSmallestIndex].score) {
					biggestOrSmallestIndex = j;
				}
			}
			
			if (biggestOrSmallestIndex != i) 
			{
				tmpPlayerItem = uiTraningPlayerList[i];
				uiTraningPlayerList[i] = uiTraningPlayerList[biggestOrSmallestIndex];
				uiTraningPlayerList[biggestOrSmallestIndex] = tmpPlayerItem;
				
				int tmpRank = uiTraningPlayerListRank[i];
				uiTraningPlayerListRank[i] = uiTraningPlayerListRank[biggestOrSmallestIndex];
				uiTraningPlayerListRank[biggestOrSmallestIndex] = tmpRank;
			}
		}
	}
	
	public void ClickedPlayerItemButton(int touchingIndex)
	{
		// Hides the previous highlight before showing the new one, so at most one row is
		// highlighted.
		if ( beforeTouchIndex>=0 )
		{
			uiTraningPlayerList[beforeTouchIndex].ShowGameObject(false);
		}

		uiTraningPlayerList[touchingIndex].ShowGameObject(true);
		// touchedIndex is public so other code can read the selected row; the parameter shadows
		// the touchingIndex field, which stays unchanged here.
		touchedIndex = touchingIndex;
		beforeTouchIndex = touchingIndex;
		uiParent.ShowCurrentPlayerInfo(uiTraningPlayerList[beforeTouchIndex].ID);
	}
	
	public int touchedIndex = 0;
}
