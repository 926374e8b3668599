/*
 * Runs a horizontal carousel of club or country flags in which the selected item sits at x = 0 and
 * the rest wrap around. Show fixes the camera viewport and allocates the array. CreateItems then
 * places the items around the static CurrentShowNumber, fills the fade helper's texture array and
 * sets the name label. MoveLeft or MoveRight picks the next index and a direction. Update then
 * slides this object until that item reaches ShowXPos, snaps it there, wraps far items with
 * RecycleItems and refreshes the label.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryList : MonoBehaviour {
	
	//包括 item摄像机显示区域 item xy 间隔 是否循环滚动 item总数
	public LeftToRightIteamPara listItemPara;
	
	//存依次存储item
	private UI_ChooseClubOrCountryItem [] uiChooseClubOrCountryItemList;
	
	public GUITextureGradualChange guiTextureGradualChange;
	
	public GUIText textCountryOrClubName;
	
	/// <summary>
	/// Set by the whole-list screen when a flag is tapped, and clamped into range at build time.
	/// </summary>
	public static int CurrentShowNumber = 0;
	
	public void Show(LeftToRightIteamPara _listItemPara)
	{
		listItemPara = _listItemPara;
		// The carousel always uses this fixed viewport rectangle.
		listItemPara.renderCamera.rect = new Rect(0.358f,0.1f,0.27f,0.8f);
		
		uiChooseClubOrCountryItemList = new UI_ChooseClubOrCountryItem[listItemPara.ItemNumber];
		
		CreateItems();
	}
	
	public void CreateItems()
	{
		Object objTempItem = Resources.Load("UIPrefab/UI_ChooseClubOrCountryItem");
		// Unary minus applies before the division, and C# integer division truncates toward zero.
		// So 5 items with spacing 0.3 give −2 × 0.3 = −0.6, and StartPostion.x + (N/2)·spacing is
		// 0 for any N.
		listItemPara.StartPostion = new Vector2(-listItemPara.ItemNumber / 2 * listItemPara.IteamSpacing ,0);
		
		// An out-of-range static index is clamped and written back, so later reads agree with the
		// list.
		listItemPara.currentShowNumber = CurrentShowNumber;
		if(listItemPara.currentShowNumber < 0)
		{
			listItemPara.currentShowNumber = 0;
			CurrentShowNumber = 0;
		}
		else if (listItemPara.currentShowNumber > listItemPara.ItemNumber - 1 )
		{
			listItemPara.currentShowNumber = listItemPara.ItemNumber - 1;
			CurrentShowNumber = listItemPara.ItemNumber - 1;
		}
		
		
		
		listItemPara.MoveSpeed = 3 ;
		listItemPara.ShowXPos = 0;
		listItemPara.MinX = listItemPara.StartPostion.x ;
		// MinX and MaxX are the first and last slot positions and act as the wrap limits in
		// RecycleItems.
		listItemPara.MaxX = listItemPara.StartPostion.x + (listItemPara.ItemNumber - 1)*listItemPara.IteamSpacing;
		
		listItemPara.currentMoveState = MoveState.Move_Stop;
		
		//初始化光斯渐变渐强的参数
		guiTextureGradualChange.guiTextureArray = new GUITexture[listItemPara.ItemNumber];
		
		// Each item goes to slot (i + N + N/2 − current) % N, so the current item lands in slot
		// N/2 at x = 0. For example, with N = 5 and current 3, item 3 gets slot 2, item 0 slot 4
		// and item 1 slot 0. Adding N keeps the sum positive before the modulo.
		for(int i = 0; i < listItemPara.ItemNumber; ++i)
		{
			uiChooseClubOrCountryItemList[i] = (Object.Instantiate(objTempItem) as GameObject).GetComponent<UI_ChooseClubOrCountryItem>();
			uiChooseClubOrCountryItemList[i].ChooseWitch = listItemPara.chooseWhitch;
			uiChooseClubOrCountryItemList[i].ItemIndex = i;
			uiChooseClubOrCountryItemList[i].transform.parent = gameObject.transform;
			uiChooseClubOrCountryItemList[i].renderCamera = listItemPara.renderCamera;
			
			switch(listItemPara.chooseWhitch)
			{
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
				uiChooseClubOrCountryItemList[i].objectFrontCountryFlag.active = false;
				uiChooseClubOrCountryItemList[i].guiTextureTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir 
					+ ResourcesName.ClubFlagString[i]) as Texture2D;
				// Filled at the item's own index, matching the item indices later passed to Show
				// and ExchangeGUITexture.
				guiTextureGradualChange.guiTextureArray[i] = uiChooseClubOrCountryItemList[i].guiTextureTeamFlag;
				
				break;
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
				uiChooseClubOrCountryItemList[i].objectFrontTeamFlag.active = false;
				uiChooseClubOrCountryItemList[i].guiTextureCountryFlag.texture = Resources.Load(ResourcesName.CountryFlagDir 
					+ ResourcesName.ForResourceCountryFlagString[i]) as Texture2D;
				guiTextureGradualChange.guiTextureArray[i] = uiChooseClubOrCountryItemList[i].guiTextureCountryFlag;
				break;
			}
			
			//需要记录当前item的xy坐标值
			uiChooseClubOrCountryItemList[i].transform.position = new Vector3(listItemPara.StartPostion.x + 
				(i + listItemPara.ItemNumber + (listItemPara.ItemNumber/2 - listItemPara.currentShowNumber)) % listItemPara.ItemNumber * listItemPara.IteamSpacing, 
				uiChooseClubOrCountryItemList[i].transform.position.y, uiChooseClubOrCountryItemList[i].transform.position.z); 
		}
		
		guiTextureGradualChange.Show(listItemPara.currentShowNumber);
		switch(listItemPara.chooseWhitch)
		{
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
			textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
			break;
			
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
			textCountryOrClubName.text = ResourcesName.CountryFlagString[listItemPara.currentShowNumber];
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Left:
			MoveAll(-listItemPara.MoveSpeed*Time.deltaTime,0,0);
			// The list moves at MoveSpeed per second until the target item reaches or passes
			// ShowXPos. The overshoot is then translated back so the item sits exactly there
			// before wrapping and relabelling.
			if(uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x <= listItemPara.ShowXPos)
			{
				MoveAll(listItemPara.ShowXPos - uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x,0,0);
				RecycleItems();
				listItemPara.currentMoveState = MoveState.Move_Stop;
				switch(listItemPara.chooseWhitch)
				{
				case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
					textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
					break;
					
				case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
					textCountryOrClubName.text = ResourcesName.CountryFlagString[listItemPara.currentShowNumber];
					break;
				}
			}
			break;
		case MoveState.Move_Right:
			MoveAll(listItemPara.MoveSpeed*Time.deltaTime,0,0);
			if(uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x >= listItemPara.ShowXPos)
			{
				MoveAll(listItemPara.ShowXPos - uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x,0,0);
				RecycleItems();
				listItemPara.currentMoveState = MoveState.Move_Stop;
				
				switch(listItemPara.chooseWhitch)
				{
				case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
					textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
					break;
					
				case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
					textCountryOrClubName.text = ResourcesName.CountryFlagString[listItemPara.currentShowNumber];
					break;
				}
			}
			break;
		case MoveState.Move_Stop:			
			break;
		}
	}
	
	public void MoveLeft()
	{
		// Ignored while already moving left. From Stop, or while moving right, it targets the next
		// index with wrap (4 → 0 for 5 items) and fades from the previous item to the new one.
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Left:
			break;
		case MoveState.Move_Right:
		case MoveState.Move_Stop:
			listItemPara.currentShowNumber = (listItemPara.currentShowNumber + 1 + listItemPara.ItemNumber) % listItemPara.ItemNumber;
			listItemPara.currentMoveState = MoveState.Move_Left;
			
			guiTextureGradualChange.ExchangeGUITexture((listItemPara.currentShowNumber - 1 + listItemPara.ItemNumber)% listItemPara.ItemNumber,
				listItemPara.currentShowNumber);
			
			break;
		}
	}
	
	//返回本次结束后的依次item是第几个item编号
	public int MoveRight()
	{
		// Mirror of MoveLeft: steps the index down with wrap (0 → 4 for 5 items) and returns it.
		// While already moving right, it returns the unchanged target.
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Right:
			break;
		case MoveState.Move_Left:
		case MoveState.Move_Stop:
			listItemPara.currentShowNumber = (listItemPara.currentShowNumber - 1 + listItemPara.ItemNumber) % listItemPara.ItemNumber;
			listItemPara.currentMoveState = MoveState.Move_Right;
			guiTextureGradualChange.ExchangeGUITexture((listItemPara.currentShowNumber + 1 )% listItemPara.ItemNumber,
				listItemPara.currentShowNumber);
			break;
		}
		
		return listItemPara.currentShowNumber;
	}
	
	public void DisableButtons(){
	}
	
	public void EnableButtons(){
	}
	
	
	//调整每个item的位置的函数
	private void MoveAll(float dx, float dy, float dz)
	{
		//父类物体变化 子类物体也会跟着存在关系变化
		this.transform.Translate(new Vector3(dx,dy,dz));
	}
	
	//调整滚动回收机制 判断哪个item需要回收
	private void RecycleItems()
	{
		// An item more than one spacing beyond MinX or MaxX jumps by the full width N·spacing to
		// the other end. For example, with N = 5 and spacing 0.3, an item at −0.95 (below −0.9)
		// moves to 0.55.
		for(int i = 0 ; i < listItemPara.ItemNumber; ++i)
		{
			if(uiChooseClubOrCountryItemList[i].transform.position.x < listItemPara.MinX - listItemPara.IteamSpacing)
			{
				uiChooseClubOrCountryItemList[i].transform.position = new Vector3(uiChooseClubOrCountryItemList[i].transform.position.x +
					listItemPara.ItemNumber * listItemPara.IteamSpacing,
					uiChooseClubOrCountryItemList[i].transform.position.y,
					uiChooseClubOrCountryItemList[i].transform.position.z);
			}
			if(uiChooseClubOrCountryItemList[i].transform.position.x > listItemPara.MaxX + listItemPara.IteamSpacing)
			{
				uiChooseClubOrCountryItemList[i].transform.position = new Vector3(uiChooseClubOrCountryItemList[i].transform.position.x -
					listItemPara.ItemNumber * listItemPara.IteamSpacing,
					uiChooseClubOrCountryItemList[i].transform.position.y,
					uiChooseClubOrCountryItemList[i].transform.position.z); 
			}
		}
	}
}
