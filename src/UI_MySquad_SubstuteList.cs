/*
 * Builds and scrolls a vertical list of seven substitute items. Show reads the current team for
 * the game mode, replaces any previous items with seven new ones from a Resources prefab, fills
 * them from the team's substitutes, sorts them by score, stacks them downward and sets the scroll
 * limits. Update then drags this object, the items' parent, with the first touch if it began
 * inside the render camera's viewport. On release it snaps the list back if it ended past MinY or
 * MaxY. EnableButtons and DisableButtons gate both the buttons and the touch handling.
 */
using UnityEngine;

public class UI_MySquad_SubstuteList : MonoBehaviour {
	
	public Texture2D[] guiStandTag;			// 与队员站位相关的Texture
	public Texture2D[] guiPlayerGrade;		// 队员等级
	
	public UI_Mysquad_SubstuteItem[] uiMySquadSubstuteList;		// 队员列表
	public int[] uiMySquadSubstuteListRank;							// 队员列表排序编号	
	
	/// <summary>
	/// While false, Update returns at once, so dragging and any snap-back in progress both stop
	/// until EnableButtons sets it again.
	/// </summary>
	private bool input = true;			// 是否处理输入
		


	// 以下是滑动控制机制用到的数据
	private TopToDownIteamPara listItemPara;			// 列表项的参数
	private Vector3 touchBeginPosition = Vector3.zero;
	private Vector3 touchEndPosition = Vector3.zero;
	private Vector3 accSpeed = Vector3.zero;
	private Vector3 acc = Vector3.zero;
	private bool beginAccRunTrigger = false;
	private bool beginUniformRunTrigger = false;
	private bool touchPictureArea = false;
	private float accTime = 0;
	private float accCurrentTime = 0;
	private float touchTime = 0;
	private MoveTopDownState uniformMoveState = MoveTopDownState.Move_Top;	
	
	
	/// <summary>
	/// Update reads listItemPara, created here, whenever a touch begins, so Show must run before
	/// the list is touched. Calling it again rebuilds every item from scratch.
	/// </summary>
	public void Show(UI_MySquad _uiMySquad, Camera renderCamera, int teamIndex)
	{
		// 初始化列表数据
		listItemPara = new TopToDownIteamPara();				
		listItemPara.camNormalizedViewPortRect = new Rect(0.6688f, 0.2f, 0.271f, 0.48f);
		listItemPara.StartPostion = new Vector2(0f, 0.814f);		
		listItemPara.isRecycle = false;
		listItemPara.YSpacing = -0.176f;		
		listItemPara.renderCamera = renderCamera;
		
		
		// 获得当前球队的球员数据
		CountryTeamProperties teamData = null;
		GameMode currentMode = GameData.ReadCurrentSelectWhichGameMode();		
		switch(currentMode)
		{
			case GameMode.GM_Club:
				teamData = ReadTeamAndPlayerData.GetTeamClubCurrentData();
				break;
			case GameMode.GM_QuickPlay:
				teamData = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
				break;
			case GameMode.GM_Country:
				teamData = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
				break;		
		}
		
		// The instantiation loop below is bounded by a literal 7 and reads
		// teammatesSubstitutes[0..6]. This count and that bound must change together, and the team
		// needs at least seven substitutes.
		listItemPara.ItemNumber = 7;
		
		// 清空所有列表对象
		foreach(UI_Mysquad_SubstuteItem item in uiMySquadSubstuteList)
		{
			GameObject.Destroy(item.gameObject);
		}		
		// 添加列表对象
		uiMySquadSubstuteList = new UI_Mysquad_SubstuteItem[listItemPara.ItemNumber];
		uiMySquadSubstuteListRank = new int[listItemPara.ItemNumber];
																						
		GameObject objList = Resources.Load("UIPrefab/UI_MySquad_SubstitueteItem") as GameObject;
		for(int i=0; i<7; i++)
		{
			uiMySquadSubstuteList[i] = Object.Instantiate(objList).GetComponent<UI_Mysquad_SubstuteItem>();			
			uiMySquadSubstuteList[i].transform.parent = this.transform;
			uiMySquadSubstuteList[i].renderCamera = listItemPara.renderCamera;		// 指定显示的Camera
			uiMySquadSubstuteList[i].bt_Choose.renderCam = listItemPara.renderCamera;
			uiMySquadSubstuteList[i].UpdatePlayerInfo(teamData.teammatesSubstitutes[i], this);
		}
		
		// 对队员实例列表排序			
		SortSubstuteItem();		

		
		// 设置列表元素的坐标
		for(int i=0; i<uiMySquadSubstuteList.Length; i++)
		{			
			// Items stack downward from the start point in sorted order, each keeping its own z:
			// slot 0 sits at y 0.814 and slot 6 at 0.814 - 6 x 0.176 = -0.242.
			uiMySquadSubstuteList[i].transform.position = new Vector3(listItemPara.StartPostion.x, 
				listItemPara.StartPostion.y+i*listItemPara.YSpacing, uiMySquadSubstuteList[i].transform.position.z);
				
			if(i%2 == 0)
			{
				uiMySquadSubstuteList[i].objectBackground.active = false;
				uiMySquadSubstuteList[i].showBackground = false;
			}
			else
			{
				uiMySquadSubstuteList[i].showBackground = true;
			}
		
			// 显示列表元素
			uiMySquadSubstuteList[i].ShowGameObject();
		}
		
		
		// 计算列表的移动参数
		listItemPara.MoveSpeed = 4.0f;
		listItemPara.MinY = 0f;
		// Sets the scroll range for this object's y, from the rest position 0 up to 6 x 0.176 -
		// 0.818 = 0.238, where 6 is the number of spacing steps between seven items. At MaxY the
		// last item rises from -0.242 to about -0.004. The offsets let a drag overshoot each limit
		// by 0.2.
		listItemPara.MaxY = 6* (-listItemPara.YSpacing) - 0.818f;
		listItemPara.MoveMinYOffset = -0.2f;
		listItemPara.MoveMaxYOffset = 0.2f;
	}
	
	
	#region 这个函数用来排序	
	/// <summary>
	/// Maps a position label to a coarse group, where a lower value means further forward: forwards
	/// and wingers 0, midfielders 1, defenders 2, goalkeeper 3. Any label without a case, including
	/// null, is treated as a midfielder.
	/// </summary>
	public static int GetStandIndex(string str)
	{
		switch(str)
		{
		case "CF":
		case "LW":
		case "RW":
			return 0;
		case "CAM":
		case "DM":
		case "CDM":
		case "RM":
		case "LM":
		case "CM":
			return 1;
		case "LCB":
		case "RCB":
		case "LB":
		case "CB":
		case "RB":
		case "LWB":
		case "RWB":
			return 2;
		case "GK":
			return 3;
		default:
			return 1;
		}
	}
	#endregion
	
	
	
	// Update is called once per frame
	private void Update () 
	{
		if(input == false)
			return;
					
		//初始化手势检测
		if(Input.touchCount > 0)
		{
			//开始触摸						
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{				
				// Only a touch that begins inside the render camera's viewport arms dragging. The
				// later phases check touchPictureArea, and every phase looks at touch 0 only.
				if(JudgeIfTouchInCamera(Input.GetTouch(0).position) == true)
				{
					touchTime = 0f;
					
					touchPictureArea = true;															
					touchBeginPosition = Input.GetTouch(0).position;	
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;					
				}
			}
		}
		
		//正在移动
		if(Input.touchCount > 0)
		{
			if((Input.GetTouch(0).phase == TouchPhase.Moved) && (touchPictureArea))
			{	
				touchTime += Time.deltaTime;
				touchEndPosition = Input.GetTouch(0).position;											
				
				// Drag is scaled by screen height: a 20-pixel move on an 800-pixel screen gives
				// 0.025, and times MoveSpeed 4 moves the list 0.1. Each direction is gated on the
				// position before the move, so one frame can pass the overshoot limit by a single
				// step.
				float del_y = Input.GetTouch(0).deltaPosition.y / Screen.height;				
				if(Mathf.Abs(del_y) > 0)
				{
					if(del_y > 0)
					{
						if(this.transform.position.y < listItemPara.MaxY+listItemPara.MoveMaxYOffset)
						{
							MoveAll(0f, listItemPara.MoveSpeed*del_y, 0f);
						}
					}
					else
					{
						if(this.transform.position.y > listItemPara.MinY+listItemPara.MoveMinYOffset)
						{
							MoveAll(0f, listItemPara.MoveSpeed*del_y, 0f);
						}
					}	
				}
			}
		}
		
		//玩家滑动结束
		if(Input.touchCount > 0)
		{
			if((Input.GetTouch(0).phase == TouchPhase.Ended) && (touchPictureArea))
			{							
				touchTime += Time.deltaTime;
				touchPictureArea = false;				
				touchEndPosition = Input.GetTouch(0).position;	
				
				if(this.transform.position.y > listItemPara.MaxY)
				{
					uniformMoveState = MoveTopDownState.Move_Top;
					
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;																	
				}
				else if(this.transform.position.y < listItemPara.MinY)
				{
					uniformMoveState = MoveTopDownState.Move_Down;
					
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}
				else
				{	
					// 按下和弹起时间小于0.1S，则默认时间为0.1S			
					if(touchTime <= 0.1f)
						touchTime = 0.1f;
					
					// Speed is measured in screen heights per second. For example, 300 pixels on
					// an 800-pixel screen in 0.25 s gives 0.375 / 0.25 = 1.5, which is above the
					// threshold of 1.
					float speed_y = Mathf.Abs(touchEndPosition.y-touchBeginPosition.y)/Screen.height / touchTime;
					
					if(speed_y > 1f)
					{						
						// The starting speed takes the swipe's sign, so that upward 1.5 swipe
						// gives 0.5 + 0.15 = 0.65.
						accSpeed.y = touchEndPosition.y-touchBeginPosition.y>0? 0.5f+speed_y/10 : -(0.5f+speed_y/10);
											
						if(accSpeed.y < 0)
						{
							acc.y = Mathf.Abs(acc.y);
						}
						else
						{
							acc.y = -Mathf.Abs(acc.y);
						}
						
						// 计算速度方向变化的时间						
						accTime = Mathf.Abs(accSpeed.y / acc.y);
						accCurrentTime = 0f;
						
						beginAccRunTrigger = true;							
						beginAccRunTrigger = false;	// 暂时不能有惯性运动											
					}		
				}										
			}
		}
		
		
		// 如果超出了高度上限和下限，则回弹回去
		if(beginUniformRunTrigger == true)
		{
			// Each case first steps MoveSpeed x deltaTime further toward the side the list was
			// released on, then clamps to that limit and clears the trigger. Because the list
			// already lies beyond the limit, the clamp happens on the first frame.
			switch(uniformMoveState)
			{				
				case MoveTopDownState.Move_Top:
					MoveAll(0f, listItemPara.MoveSpeed*Time.deltaTime, 0f);
					if(this.transform.position.y > listItemPara.MaxY)
					{
						MoveAll(0f, listItemPara.MaxY-this.transform.position.y, 0f);
						beginUniformRunTrigger = false;
					}
					break;
				case MoveTopDownState.Move_Down:
					MoveAll(0f, -listItemPara.MoveSpeed*Time.deltaTime, 0f);					
					if(this.transform.position.y < listItemPara.MinY)
					{
						MoveAll(0f, listItemPara.MinY-this.transform.position.y, 0f);
						beginUniformRunTrigger = false;
					}
					break;
			}		
		}
		
		if(beginAccRunTrigger == true)
		{
			accCurrentTime += Time.deltaTime;
			if(accCurrentTime < accTime)
			{
				// 加速度方向向上，则速度方向一定是向下的，运动方向向下
				if(acc.y > 0)
				{					
					MoveAll(0f, accSpeed.y * Time.deltaTime, 0f);
					if(this.transform.position.y < listItemPara.MinY)
					{
						MoveAll(0f, listItemPara.MinY-this.transform.position.y, 0f);
						beginAccRunTrigger = false;					
					}					
				}
				// 加速度方向向下，则速度方向一定是向上的，运动方向向上
				else
				{										
					MoveAll(0f, accSpeed.y * Time.deltaTime, 0f);					
					if(this.transform.position.y > listItemPara.MaxY)
					{
						MoveAll(0f, listItemPara.MaxY-this.transform.position.y, 0f);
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
	
	/// <summary>
	/// Translate works in the object's local space by default, and because the items are its
	/// children they all move with it.
	/// </summary>
	void MoveAll(float dx, float dy, float dz)
	{
		transform.Translate(new Vector3(dx, dy, dz));
	}	
	
	// 判断当前触摸点是否处于某个摄像机渲染范围内
	public bool JudgeIfTouchInCamera(Vector3 pos)
	{
		// Converts the camera's normalized viewport rect to pixels; for example, x 0.6688 and
		// width 0.271 on a 1000-pixel-wide screen span 668.8 to 939.6. Points on the edges count
		// as inside.
		Vector2 camPixcelStart = new Vector2(listItemPara.renderCamera.rect.x * Screen.width, 
			listItemPara.renderCamera.rect.y * Screen.height);					
		Vector2 camPixcelEnd = new Vector2((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width) * Screen.width, 
			(listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height) * Screen.height);
			
		if(pos.x>=camPixcelStart.x && pos.x<=camPixcelEnd.x && pos.y>=camPixcelStart.y && pos.y<=camPixcelEnd.y)
			return true;
		else
			return false;		 
	}
		
	public void EnableButtons()
	{								
		input = true;
		
		for(int i=0; i<uiMySquadSubstuteList.Length; i++)
		{
			uiMySquadSubstuteList[i].bt_Choose.buttonState = ButtonState.Normal;
		}
	}
	public void DisableButtons()
	{
		input = false;
				
		for(int i=0; i<uiMySquadSubstuteList.Length; i++)
		{
			uiMySquadSubstuteList[i].bt_Choose.buttonState = ButtonState.Disable;
		}
	}
	
	/// <summary>
	/// Selection sort by score, highest first. When called from Show, the rank array ends holding
	/// each position's original index in teammatesSubstitutes. For example, scores 60, 80, 70 end
	/// as 80, 70, 60 with ranks 1, 2, 0. Selection swaps can reorder items with equal scores.
	/// </summary>
	public void SortSubstuteItem()
	{		
		for(int i=0; i<uiMySquadSubstuteListRank.Length; i++)
		{
			uiMySquadSubstuteListRank[i] = i;
		}
		
		// 按照球员综合评分优先排序		
		int maxNumber = 0;
		for(int i=0; i<uiMySquadSubstuteList.Length-1; i++)
		{
			maxNumber = i;
			for(int j=i+1; j<uiMySquadSubstuteList.Length; j++)
			{			
				if(uiMySquadSubstuteList[j].score > uiMySquadSubstuteList[maxNumber].score)				
				{
					maxNumber = j;
				}
			}
			
			if(maxNumber != i)
			{
				UI_Mysquad_SubstuteItem swap_unit = uiMySquadSubstuteList[i];			
				uiMySquadSubstuteList[i] = uiMySquadSubstuteList[maxNumber];			
				uiMySquadSubstuteList[maxNumber] = swap_unit;
				
				int swap_number = uiMySquadSubstuteListRank[i];
				uiMySquadSubstuteListRank[i] = uiMySquadSubstuteListRank[maxNumber];
				uiMySquadSubstuteListRank[maxNumber] = swap_number;
			}
		}		
	}
}
