/*
 * Builds a vertical grid of club or country cells inside its own camera viewport, scrolls it by
 * touch, and turns a tap on a cell into a screen change. Show stores the parameters, sets the
 * camera rectangle and allocates the array. CreateItems then instantiates the cells as children of
 * this object, so moving this transform scrolls them all. Each Update handles the first touch in
 * order (begin, drag, release), then runs any snap-back or inertial motion, then polls every
 * cell's button. A new touch inside the viewport clears the motion flags.
 */
using UnityEngine;

/// <summary>
/// Settings passed to Show. CreateItems overwrites the start position, speed, Y bounds and offsets,
/// so callers' values for those fields are replaced.
/// </summary>
public class TopToDownIteamPara  
{
	//item摄像机显示区域
	public Rect camNormalizedViewPortRect;
	//item xy间隔
	public float IteamSpacing;
	//是否item循环滚动
	public bool isRecycle;
	//item总数，XItemNumber显示列数
	public int ItemNumber;
	public int XItemNumber;

	//本list显示的时哪个 国家 or 队伍
	public ChooseClubOrConutry chooseWhitch;
	//用于每个item的创建
	public Camera renderCamera;
	public float XSpacing;
	public float YSpacing;
	//本list的起始位置（正常list的左上角）
	public Vector2 StartPostion;
	//滚动时的速度
	public float MoveSpeed;
	//初始list不显示滚轴的时候的最小最大位置的Y坐标
	public float MinY;
	public float MaxY;
	
	//以下两个参数表示初始list显示滚轴时的最小最大位置的Y坐标的调整值
	public float MoveMaxYOffset;
	public float MoveMinYOffset;
	
	public MoveTopDownState currentMoveState;
}


public class UI_ChooseClubOrCountryAllList : MonoBehaviour {
	
	
	//父类引用
	public UI_ChooseClubOrCountryAll uiChooseClubOrCountryAll;
	//list参数
	private TopToDownIteamPara listItemPara;
	//list存储的item
	public UI_ChooseClubOrCountryAllItem [] uiChooseClubOrCountryAllItemList;
	
	
	
	private Vector3 touchBeginPosition = Vector3.zero;
	private Vector3 touchEndPosition = Vector3.zero;
	
	//就是  接触时间 用作判断手指收起时候检测平均速度
	private float touchTime;
	//是否正在接触，否则手指收起时候，这段时间的分辨率差很大，用作判断
	private bool touchPictureArea;
	
	private bool beginAccRunTrigger = false;
	//开启匀速移动，针对list最小最大值判断，使得list看起来平滑，不突兀
	private bool beginUniformRunTrigger = false;
	
	
	/// <summary>
	/// Inertial velocity in list units per second, set on release from the swipe's average speed.
	/// </summary>
	private Vector3 accSpeed = Vector3.zero;
	//匀加速移动的加速度
	private Vector3 acc = new Vector3(0,0.5f,0);
	//时间=时间 = 速度（accSpeed）/加速度（acc）
	private float accTime;
	
	//记录时间，达到时间 == accTime 关闭加速运动
	private float accCurrentTime;
	
	
	/// <summary>
	/// Which bound the uniform motion heads for: Move_Top is chosen when the list is released above
	/// MaxY, Move_Down when it is released below MinY.
	/// </summary>
	private MoveTopDownState uniformMoveState = MoveTopDownState.Move_Top;
	
	
	
	public void Show(TopToDownIteamPara _listItemPara, UI_ChooseClubOrCountryAll _uiChooseClubOrCountryAll)
	{
		listItemPara = _listItemPara;
		uiChooseClubOrCountryAll = _uiChooseClubOrCountryAll;
	
		// The viewport has to be set before cells read the camera's pixel size in Start and before
		// JudgeIfTouchInCamera reads its rect.
		listItemPara.renderCamera.rect = listItemPara.camNormalizedViewPortRect;
		uiChooseClubOrCountryAllItemList = new UI_ChooseClubOrCountryAllItem[listItemPara.ItemNumber];
		
		CreateItems();
	}
	
	public void CreateItems()
	{
		// These values fix the rest range at Y 0 to 2.76, with 0.2 of overshoot allowed either way
		// while dragging.
		Object objTempItem = Resources.Load("UIPrefab/UI_ChooseClubOrCountryAllItem");
		listItemPara.StartPostion = new Vector2(0 ,0);
		listItemPara.MoveSpeed = 3 ;
		listItemPara.MinY = 0;
		listItemPara.MaxY = 2.76f;
		listItemPara.MoveMinYOffset = -0.2f;
		listItemPara.MoveMaxYOffset = 0.2f;
		
		// Cells fill four columns per row from the top-left corner. For example, i = 6 lands in
		// column 2, row 1, at (2·XSpacing, −YSpacing).
		for(int i = 0; i < listItemPara.ItemNumber; ++i)
		{
			// Each cell gets the shared camera, so its visibility test and its button's hit test
			// both use this list's viewport.
			uiChooseClubOrCountryAllItemList[i] = (Object.Instantiate(objTempItem) as GameObject).GetComponent<UI_ChooseClubOrCountryAllItem>();
			uiChooseClubOrCountryAllItemList[i].renderCamera = listItemPara.renderCamera;
			uiChooseClubOrCountryAllItemList[i].ChooseWitch = listItemPara.chooseWhitch;
			uiChooseClubOrCountryAllItemList[i].ItemIndex = i;
			uiChooseClubOrCountryAllItemList[i].transform.parent = gameObject.transform;
			uiChooseClubOrCountryAllItemList[i].uiChooseClubOrCountryAllList = this;
			uiChooseClubOrCountryAllItemList[i].bt_Choose.renderCam = listItemPara.renderCamera;
			
			// Name text and texture come from index i of the resource name tables, so ItemNumber
			// must not exceed those tables' length.
			switch(listItemPara.chooseWhitch)
			{
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
			case ChooseClubOrConutry.SelectTeam_SelectLeft:
			case ChooseClubOrConutry.SelectTeam_SelectRight:
				uiChooseClubOrCountryAllItemList[i].objectFrontCountryFlag.active = false;
				uiChooseClubOrCountryAllItemList[i].guiTextureTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[i])
						as Texture2D;
				uiChooseClubOrCountryAllItemList[i].guiTextName.text = ResourcesName.ClubFlagString[i];
				break;
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
				uiChooseClubOrCountryAllItemList[i].objectFrontTeamFlag.active = false;
				uiChooseClubOrCountryAllItemList[i].guiTextureCountryFlag.texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[i])
						as Texture2D;
				uiChooseClubOrCountryAllItemList[i].guiTextName.text = ResourcesName.CountryFlagString[i];
				break;
			}
			
			
			//　x 0 y 0是list左上角
			uiChooseClubOrCountryAllItemList[i].transform.position = new Vector3(listItemPara.StartPostion.x  
				+ listItemPara.XSpacing * (i % 4), listItemPara.StartPostion.y - listItemPara.YSpacing * (i / 4)
				, uiChooseClubOrCountryAllItemList[i].transform.position.z);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// A touch that begins inside this list's viewport starts a gesture and cancels any
		// snap-back or inertia still running.
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if(this.JudgeIfTouchInCamera(Input.GetTouch(0).position))
				{
					touchTime = 0;
					touchPictureArea = true;
					touchBeginPosition = Input.GetTouch(0).position;
					if(beginAccRunTrigger)
					{
						beginAccRunTrigger = false;
					}
					if(beginUniformRunTrigger)
					{
						beginUniformRunTrigger = false;
					}
				}
			}
		}
		//移动
		
		if(Input.touchCount > 0)
		{
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved && touchPictureArea)
			{
				touchTime += Time.deltaTime;
				touchEndPosition = Input.GetTouch(0).position;
				
				//个比例还是用*height 不用width
				//纵轴手指移动的比率
				float touchDetalY = Input.GetTouch(0).deltaPosition.y/Screen.height;
				// The drag delta is a fraction of screen height scaled by MoveSpeed; 50 px on a
				// 1000 px screen at speed 3 moves the list 0.15. Upward drags stop once Y reaches
				// MaxY + 0.2, and downward drags once it reaches MinY − 0.2.
				if(Mathf.Abs(touchDetalY) > 0)
				{
					if(touchDetalY > 0)
					{
						if(this.transform.position.y < listItemPara.MaxY + listItemPara.MoveMaxYOffset)
						{
							this.MoveAll(0,listItemPara.MoveSpeed * touchDetalY,0);
						}
					}
					else
					{
						if(this.transform.position.y > listItemPara.MinY + listItemPara.MoveMinYOffset)
						{
							this.MoveAll(0,listItemPara.MoveSpeed * touchDetalY,0);
						}
					}
				}
				
			}
		}
		
		
		//松开
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended && touchPictureArea)
			{
				touchTime += Time.deltaTime;
				touchPictureArea = false;
				touchEndPosition = Input.GetTouch(0).position;
				
				// Released outside the rest range, the list snaps back. Inside it, a fast enough
				// swipe sets up inertia.
				if(this.transform.position.y > listItemPara.MaxY)
				{
					this.uniformMoveState = MoveTopDownState.Move_Top;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}
				else if(this.transform.position.y < listItemPara.MinY)
				{
					this.uniformMoveState = MoveTopDownState.Move_Down;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}
				else
				{
					//触摸手指收起时候瞬间松手 & 触摸时间计算产生的速度过大
					if(touchTime <= 0.1f)
					{
						touchTime = 0.1f;
					}
					
					// Example: 300 px upward on a 1000 px screen over 0.2 s gives 1.5 screens per
					// second. That yields accSpeed.y = 0.5 + 0.15 = 0.65, acc.y = −0.5 and accTime
					// = 1.3 s. Swipes of 1 screen per second or slower set up nothing.
					float aveSpeed = Mathf.Abs((touchEndPosition.y - touchBeginPosition.y)/Screen.height/touchTime);
					if(aveSpeed > 1)
					{
						//加速c#不能重写上溯类型如  Vector3(x,y,z) 这是一个调用
						//下溯类型时 直接用 向量.x,y,z 直接用就好了 这两个的调用是2种
						accSpeed.y = touchEndPosition.y - touchBeginPosition.y > 0 ? 0.5f + aveSpeed/10 : -(0.5f + aveSpeed/10);
						
						if(accSpeed.y < 0)
						{
							//acc 正数
							acc.y = Mathf.Abs(acc.y);
						}
						else
						{
							//acc 负数
							acc.y = -Mathf.Abs(acc.y);
						}
					
						accTime = Mathf.Abs(accSpeed.y/acc.y);
						//本来想用stop coroutine做计时器 出现了问题
						accCurrentTime = 0;
						//加速计算会计算坐标的距离判断 自动关闭 if 再开启语句的时候 立马结束会有问题 错误加速
						beginAccRunTrigger = true;
						beginAccRunTrigger = false;
					}
				}
				
			}
		}
		
		
		//需要执行上一步计算出来的加速度
		if(beginUniformRunTrigger)
		{
			switch(uniformMoveState)
			{
			// Each branch steps by MoveSpeed per second. Once the list is past the matching bound,
			// it translates by the exact difference so the list rests on the bound, and the motion
			// ends.
			case MoveTopDownState.Move_Top:
				MoveAll(0, listItemPara.MoveSpeed * Time.deltaTime,0);
				if(this.transform.position.y > listItemPara.MaxY)
				{
					MoveAll(0, listItemPara.MaxY - this.transform.position.y,0);
					beginUniformRunTrigger = false;
				}
				break;
			case MoveTopDownState.Move_Down:
				MoveAll(0, -listItemPara.MoveSpeed * Time.deltaTime,0);
				if(this.transform.position.y < listItemPara.MinY)
				{
					MoveAll(0, listItemPara.MinY - this.transform.position.y,0);
					beginUniformRunTrigger = false;
				}
				break;
			}
				
				
		}
		//进行加速运动
		if(beginAccRunTrigger)
		{
			// While this flag is set, the list moves by the current speed and is clamped at MinY
			// or MaxY if it crosses one. The speed then shrinks toward zero because acc has the
			// opposite sign. After accTime the motion ends.
			accCurrentTime += Time.deltaTime;
			if(accCurrentTime < accTime)
			{
				//当酱紫 甩下去list正在移动向下做减速运动
				if(acc.y > 0)
				{
					//默认有一内个向下的速度 每帧移动这个速度
					MoveAll(0,accSpeed.y * Time.deltaTime,0);
					//判断最低点
					if(this.transform.position.y < listItemPara.MinY)
					{
						MoveAll(0,listItemPara.MinY - this.transform.position.y,0);
						beginAccRunTrigger = false;
					}
				}
				else
				{
					//默认有一内个向上速度 每帧移动这个速度
					MoveAll(0,accSpeed.y * Time.deltaTime,0);
					
					//判断最高点
					if(this.transform.position.y > listItemPara.MaxY)
					{
						MoveAll(0, listItemPara.MaxY - this.transform.position.y,0);
						beginAccRunTrigger = false;
					}
				}
				
				//每帧速度加上加速度算下一帧的位置  a = (v/t)
				accSpeed.y += acc.y * Time.deltaTime;
				
			}
			else
			{
				beginAccRunTrigger = false;
			}
		}
		
		// Clicks are polled from each cell's button flag, which is cleared here so one press is
		// handled once.
		for(int i = 0; i < listItemPara.ItemNumber; ++i)
		{
			if(uiChooseClubOrCountryAllItemList[i].bt_Choose.isClick)
			{
				uiChooseClubOrCountryAllItemList[i].bt_Choose.isClick = false;
				// A click counts as a selection only if the finger's total movement is at most
				// 0.01, with both axes divided by screen width, so the end of a drag is not taken
				// as a tap. For example, 5 px on an 800 px screen gives 0.00625.
				Vector3 v = new Vector3((touchEndPosition.x - touchBeginPosition.x)/Screen.width, 
					(touchEndPosition.y - touchBeginPosition.y)/Screen.width, 0);
				if(v.magnitude <= 0.01f)
				{
					// The chosen index is passed through statics that the detail lists read when
					// they build. The manager then hides this screen and shows the one for this
					// list's mode.
					UI_ChooseClubOrCountryList_HighLevel.CurrentShowNumber = i;
					UI_ChooseClubOrCountryList.CurrentShowNumber = i;
					switch(listItemPara.chooseWhitch)
					{
					case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClubAll,UI_Manage_Message.UMM_Show_UIChooseClub);
						break;
					case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountryAll,UI_Manage_Message.UMM_Show_UIChooseCountry);
						break;
					case ChooseClubOrConutry.SelectTeam_SelectLeft:
						UI_SelectTeams.leftTeamShowNumber = i;
						UI_SelectTeams.shouldRangeNumber = false;
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseSelectLeftTeamAll,UI_Manage_Message.UMM_Show_SelectTeams);
						break;
					case ChooseClubOrConutry.SelectTeam_SelectRight:
						UI_SelectTeams.rightTeamShowNumber = i;
						UI_SelectTeams.shouldRangeNumber = false;
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseSelectRightTeamAll,UI_Manage_Message.UMM_Show_SelectTeams);
						break;
					default:
						break;
					}
					
				}
			}
		}
	}
	
	//让本list xyz 移动
	private void MoveAll(float dx, float dy, float dz)
	{
		// Cells are children, so one translation moves the whole grid.
		this.transform.Translate(new Vector3(dx,dy,dz));
	}
	
	public bool JudgeIfTouchInCamera (Vector3 pos)
	{
		// The normalized viewport rect is converted to pixels. For example, x 0.1 and width 0.8 on
		// a 1000 px screen accept 100 to 900, edges included.
		Vector2 camLeftDown = new Vector2(listItemPara.renderCamera.rect.x*Screen.width,listItemPara.renderCamera.rect.y*Screen.height);
		Vector2 camRightUp = new Vector2((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width)*Screen.width,
			(listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height)*Screen.height);
		if(pos.x < camLeftDown.x || pos.x > camRightUp.x)
		{
			return false;
		}
		if(pos.y < camLeftDown.y || pos.y > camRightUp.y)
		{
			return false;
		}
		return true;
	}
}
