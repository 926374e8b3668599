/*
 * Builds and runs the scrollable list of remaining players. Show sets the scroll limits and the
 * camera viewport. CreateItems spawns one row per teammate, sorts the rows by score, lays them out
 * top to bottom and selects the first. DeleteCurrentPlayer removes the selected player from the
 * current game mode's team data and rebuilds the rows. Update turns a one-finger drag inside the
 * viewport into vertical movement of this object, which carries its child rows with it, and
 * settles it back inside [MinY, MaxY] on release.
 */
using UnityEngine;

public class UI_TeamManagementRemainList : MonoBehaviour {

	private UI_TeamManagement uiParent;
	
	public UI_TeamManagementRemain11Item[] uiTeamManagementRemainList;
    /// <summary>
    /// After SortSubstuteItem runs, entry k holds the pre-sort index of the row now at position k.
    /// </summary>
    public int[] uiTeamManagementRemainListRank;
    /// <summary>
    /// Index of the selected row; −1 means no row is selected.
    /// </summary>
    public int ShowCurrentItem = -1;

	public TopToDownIteamPara listItemPara;

    public Texture2D[] playerGrade;

	private Vector3 touchBeginPosition=Vector3.zero;
	private Vector3 touchEndPosition=Vector3.zero;
	
	private Vector3 accSpeed=Vector3.zero;
	private Vector3 acc=Vector3.zero;
	
	bool beginAccRunTrigger=false;
	bool beginUniformRunTrigger=false;
	
	float accTime=0;
	float accCurrentTime=0;	
	
	bool input=true;
	bool touchPictureArea=false;
	private float touchTime=0;

    MoveTopDownState uniformMoveState;

    public void ShowCurrentItenm(int itemNumber)
    {
        // Returning early on the same index also means a repeated call does not refresh that row.
        if (ShowCurrentItem == itemNumber)
        {
            return;
        }

        // Out-of-range values such as −1 are accepted and just leave no row selected.
        if (ShowCurrentItem >= 0 && ShowCurrentItem < uiTeamManagementRemainList.Length)
        {
            uiTeamManagementRemainList[ShowCurrentItem].showDelete = false;
            uiTeamManagementRemainList[ShowCurrentItem].showObjectChoosed = false;
            uiTeamManagementRemainList[ShowCurrentItem].ShowGameObject();
        }

        ShowCurrentItem = itemNumber;

        if (ShowCurrentItem >= 0 && ShowCurrentItem < uiTeamManagementRemainList.Length)
        {
            uiTeamManagementRemainList[ShowCurrentItem].showDelete = true;
            uiTeamManagementRemainList[ShowCurrentItem].showObjectChoosed = true;
            uiTeamManagementRemainList[ShowCurrentItem].ShowGameObject();
        }
    }

    public void Show(UI_TeamManagement _uiParent, Camera renderCam, CountryTeamProperties tempProperty)
    {
        uiParent = _uiParent;

        listItemPara = new TopToDownIteamPara();

        listItemPara.camNormalizedViewPortRect = new Rect(0.575f, 0.14f, 0.389f, 0.669f);
        listItemPara.StartPostion = new Vector2(0, 0.876f);

        listItemPara.isRecycle = false;
        listItemPara.YSpacing = -0.118f;
        listItemPara.renderCamera = renderCam;
        listItemPara.ItemNumber = tempProperty.otherTeammatesNumber;
        listItemPara.MoveSpeed = 3.0f;

        listItemPara.MinY = 0;
        // MaxY is how far the list can rise before the last row reaches y = 0. With 12 rows it is
        // 11 × 0.118 − 0.876 = 0.422. With 5 rows the result is negative, and the 0.0001 floor
        // keeps a tiny positive range.
        listItemPara.MaxY = Mathf.Max((tempProperty.otherTeammatesNumber - 1) * -listItemPara.YSpacing - listItemPara.StartPostion.y, 0.0001f);
        listItemPara.MoveMinYOffset = -0.2f;
        listItemPara.MoveMaxYOffset = 0.2f;

        // JudgeIfTouchInCamera reads this same rect back from the camera to test touches.
        renderCam.rect = listItemPara.camNormalizedViewPortRect;

        CreateItems(tempProperty);
    }

    private void CreateItems(CountryTeamProperties tempProperty)
    {
        uiTeamManagementRemainList = new UI_TeamManagementRemain11Item[tempProperty.otherTeammatesNumber];
        //11人评分次序索引
        //0：1，11：11
        uiTeamManagementRemainListRank = new int[tempProperty.otherTeammatesNumber];

        Object prefab;
        prefab = Resources.Load("UIPrefab/UI_TeamManagementRemainItem");

        for (int i = 0; i < uiTeamManagementRemainList.Length; i++)
        {
            uiTeamManagementRemainList[i] = (Instantiate(prefab) as GameObject).GetComponent<UI_TeamManagementRemain11Item>();
            // Rows become children of this object, so scrolling this object moves every row.
            uiTeamManagementRemainList[i].transform.parent = gameObject.transform;
            uiTeamManagementRemainList[i].UpdatePlayerInfo(tempProperty.otherTeammates[i], uiParent);
            uiTeamManagementRemainList[i].bt_Choose.renderCam = listItemPara.renderCamera;
            uiTeamManagementRemainList[i].bt_Delete.renderCam = listItemPara.renderCamera;
        }
		
		//------------------排序操作-------------------
		SortSubstuteItem();
		//---------------------------------------------
		
        for (int i = 0; i < uiTeamManagementRemainList.Length; i++)
        {
            // Rows are placed after sorting, so row i sits at 0.876 − 0.118 × i; row 2, for
            // example, lands at 0.64. Odd rows get the dark background, which stripes the list.
            uiTeamManagementRemainList[i].transform.position = new Vector3(listItemPara.StartPostion.x, listItemPara.StartPostion.y + listItemPara.YSpacing * i, uiTeamManagementRemainList[i].transform.position.z);
            if (i % 2 == 0)
            {
                uiTeamManagementRemainList[i].showBackground = false;
            }
            else
            {
                uiTeamManagementRemainList[i].showBackground = true;
            }

            uiTeamManagementRemainList[i].ShowGameObject();
        }

        //默认显示第一个
        if (uiTeamManagementRemainList.Length > 0)
        {
            ShowCurrentItenm(0);
        }
    }
	
	public void DeleteCurrentPlayer()
	{
		if (ShowCurrentItem < 0 || ShowCurrentItem > uiTeamManagementRemainList.Length)
			return;

        CountryTeamProperties countryTeamPro = null;
        // Picks the team record for the active game mode. The matching switch below writes it
        // back.
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                countryTeamPro = ReadTeamAndPlayerData.GetTeamClubCurrentData();
                break;
            case GameMode.GM_Country:
                countryTeamPro = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
                break;
            case GameMode.GM_QuickPlay:
                countryTeamPro = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
                break;
        }

        //获得当前要删除的playerID
		int playerID=uiTeamManagementRemainList[ShowCurrentItem].PlayerID;
        int todeleteID = -1;

        PlayerProperties tempListPro = ReadTeamAndPlayerData.GetPlayerInitialData(playerID);
        // Stores a new record carrying only this ID as the player's added data.
        PlayerAddProperties tempaddPro = new PlayerAddProperties();
        tempaddPro.ID = playerID;
        ReadTeamAndPlayerData.SetClubPlayerAddData(tempaddPro);

        AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.player_release, tempListPro.grade);


        //找到该player的索引
        for (int i = 0; i < countryTeamPro.otherTeammatesNumber; i++)
        {
            if (playerID == countryTeamPro.otherTeammates[i])
            {
                todeleteID = i;
                break;
            }
        }

        //------剩余的人员列表重新编辑------
        if (todeleteID >= 0)
        {
            // Shifts later IDs down one slot. Deleting 3 from [7, 3, 9] gives [7, 9, 9] with the
            // count lowered to 2, so the stale last slot lies beyond the count.
            for (int i = todeleteID; i < countryTeamPro.otherTeammatesNumber - 1; i++)
            {
                countryTeamPro.otherTeammates[i] = countryTeamPro.otherTeammates[i + 1];
            }
            countryTeamPro.otherTeammatesNumber--;

            switch (GameData.ReadCurrentSelectWhichGameMode())
            {
                case GameMode.GM_Club:
                    ReadTeamAndPlayerData.SetTeamClubCurrentData(countryTeamPro);
                    break;
                case GameMode.GM_Country:
                    ReadTeamAndPlayerData.SetTeamCountryCurrentData(countryTeamPro);
                    break;
                case GameMode.GM_QuickPlay:
                    ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(countryTeamPro);
                    break;
            }
        }
        //--------------------------------------

		
		UI_TeamManagementRemain11Item[] t_uiTeamManagementRemainList=new UI_TeamManagementRemain11Item[uiTeamManagementRemainList.Length];
		// The old rows are copied aside so the array can be reallocated one shorter and refilled
		// without the removed row. That row's GameObject is then destroyed.
		for(int i=0;i<t_uiTeamManagementRemainList.Length;i++)
		{
			t_uiTeamManagementRemainList[i]=uiTeamManagementRemainList[i];
		}
		
		uiTeamManagementRemainList=new UI_TeamManagementRemain11Item[uiTeamManagementRemainList.Length-1];

        int iCount = 0;
		for(int i=0;i<t_uiTeamManagementRemainList.Length;i++)
		{
			if(ShowCurrentItem!=i)
			{
				uiTeamManagementRemainList[iCount++]=t_uiTeamManagementRemainList[i];
			}
		}
        Destroy(t_uiTeamManagementRemainList[ShowCurrentItem].gameObject);
		
		// The rank array is rebuilt at the new length before sorting, because SortSubstuteItem
		// fills one entry per row.
		uiTeamManagementRemainListRank=new int[uiTeamManagementRemainList.Length];

		SortSubstuteItem();

        for (int i = 0; i < uiTeamManagementRemainList.Length; i++)
        {
            uiTeamManagementRemainList[i].transform.position = new Vector3(listItemPara.StartPostion.x, listItemPara.StartPostion.y + listItemPara.YSpacing * i, uiTeamManagementRemainList[i].transform.position.z);
            if (i % 2 == 0)
            {
                uiTeamManagementRemainList[i].showBackground = false;
            }
            else
            {
                uiTeamManagementRemainList[i].showBackground = true;
            }

            uiTeamManagementRemainList[i].ShowGameObject();
        }
		
		// Clearing the selection stops ShowCurrentItenm(0) from returning early when row 0 was
		// deleted. It also stops it from deselecting whichever row now holds the old index.
		ShowCurrentItem=-1;

        //默认显示第一个
        if (uiTeamManagementRemainList.Length > 0)
        {
            ShowCurrentItenm(0);
        }
	}
	
	void Update()
	{
		// DisableButtons clears input, which freezes scrolling and any settling motion as well.
		if(!input)
		{
			return;
		}
		if(Input.touchCount>0)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Began)
			{
				// Only a touch that starts inside the list viewport is tracked, and resetting the
				// flags cancels any motion still running.
				if(JudgeIfTouchInCamera(Input.GetTouch(0).position))
				{
					touchTime=0;
					touchPictureArea=true;
					touchBeginPosition=Input.GetTouch(0).position;
					beginAccRunTrigger=false;
					beginUniformRunTrigger=false;
				}
			}
		}
		
		if(Input.touchCount>0)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				if(touchPictureArea)
				{
					touchTime+=Time.deltaTime;
	               touchEndPosition=Input.GetTouch(0).position;
	
	               // The drag is measured in screen heights and scaled by MoveSpeed. For example,
	               // 50 px on a 1000 px tall screen moves the list 3 × 0.05 = 0.15 units.
	               float touchMoveY=(Input.GetTouch(0).deltaPosition.y)/Screen.height;
	
				   if(Mathf.Abs(touchMoveY)>0)
				   {
	                    if(touchMoveY>0)
	                    {
                            // The limits are checked before each step, so while the finger is down
                            // the list can go up to 0.2 past MaxY or below MinY, plus one step.
                            if (transform.position.y < listItemPara.MaxY+listItemPara.MoveMaxYOffset)
	                        {
	                            MoveAll(0, listItemPara.MoveSpeed * touchMoveY, 0);
	                        }
	                    }
	                    else
	                    {
                            if (transform.position.y > listItemPara.MinY+listItemPara.MoveMinYOffset)
	                        {
	                               MoveAll(0, listItemPara.MoveSpeed * touchMoveY,0);
	                        }
	                    }
				   	}
				}
			}
		}
		
		if(Input.touchCount>0)
		{
			if(Input.GetTouch(0).phase==TouchPhase.Ended)
			{
				if(touchPictureArea)
				{
					touchTime+=Time.deltaTime;
					touchPictureArea=false;
					touchEndPosition=Input.GetTouch(0).position;
					
					
					// Past a limit, a uniform return starts; otherwise the flick speed is
					// measured.
					if(transform.position.y>listItemPara.MaxY)
					{
						uniformMoveState=MoveTopDownState.Move_Top;
						beginUniformRunTrigger=true;
						beginAccRunTrigger=false;
					}
					
					else if(transform.position.y<listItemPara.MinY)
					{
						uniformMoveState=MoveTopDownState.Move_Down;
						beginUniformRunTrigger=true;
						beginAccRunTrigger=false;
					}
					else
					{
						// touchTime gains time only on Moved and Ended frames. The 0.1 s floor
						// stops a very quick flick from producing a huge speed.
						if(touchTime<=0.1f)
						{
							touchTime=0.1f;
						}
						// Speed is in screen heights per second. For example, 600 px on a 1200 px
						// screen over 0.25 s gives 2, which is above the threshold of 1 and gives
						// an initial speed of 0.5 + 2 / 10 = 0.7 upward.
						float touchMoveY=(Mathf.Abs(touchEndPosition.y-touchBeginPosition.y)/Screen.height)/touchTime;
						
						if(touchMoveY>1)
						{
							accSpeed.y=(touchEndPosition.y-touchBeginPosition.y)>0?(0.5f+touchMoveY/10):-(0.5f+touchMoveY/10);
							if(accSpeed.y<0)
							{
								acc.y=Mathf.Abs(acc.y);
							}
							else
							{
								acc.y=-Mathf.Abs(acc.y);
							}
							accTime=Mathf.Abs(accSpeed.y/acc.y);
							accCurrentTime=0;
							beginAccRunTrigger=true;
							beginAccRunTrigger=false;
						}
					}
				}
			}
		}
		
		if(beginUniformRunTrigger)
		{
			// The container already lies past the limit here, so the first step still finds it
			// beyond, and the clamp then sets it exactly onto MaxY or MinY.
			switch(uniformMoveState)
			{
				case MoveTopDownState.Move_Top:
				{
					MoveAll(0,listItemPara.MoveSpeed*Time.deltaTime,0);
					if(transform.position.y>listItemPara.MaxY)
					{
						MoveAll(0,listItemPara.MaxY-transform.position.y,0);
						beginUniformRunTrigger=false;
					}
				}
				break;
			case MoveTopDownState.Move_Down:
				{
					MoveAll(0,-listItemPara.MoveSpeed*Time.deltaTime,0);
					
					if(transform.position.y<listItemPara.MinY)
					{
						MoveAll(0,listItemPara.MinY-transform.position.y,0);
						beginUniformRunTrigger=false;
					}
				}
				break;
				
			}
		}
		if(beginAccRunTrigger)
		{
			// Coasts at accSpeed while acc pulls it toward zero for accTime seconds. It clamps at
			// MinY when moving down (acc positive) and at MaxY when moving up.
			accCurrentTime+=Time.deltaTime;
			if(accCurrentTime<accTime)
			{
				if(acc.y>0)
				{
					MoveAll(0,accSpeed.y*Time.deltaTime,0);
					if(transform.position.y<listItemPara.MinY)
					{
						MoveAll(0,listItemPara.MinY-transform.position.y,0);
						beginAccRunTrigger=false;
					}
				}
				else
				{
					MoveAll(0,accSpeed.y*Time.deltaTime,0);
					if(transform.position.y>listItemPara.MaxY)
					{
						MoveAll(0,listItemPara.MaxY-transform.position.y,0);
						beginAccRunTrigger=false;
					}
				}
				
				accSpeed.y+=acc.y*Time.deltaTime;
			}
			else
			{
				beginAccRunTrigger=false;
			}
		}
	}
	private void MoveAll(float dx,float dy,float dz)
	{
		transform.Translate(new Vector3(dx,dy,dz));
	}
	
	public bool JudgeIfTouchInCamera(Vector3 pos)
	{
		// Converts the camera's normalized viewport rect to pixels. With the rect from Show on a
		// 1000 × 800 screen, the area is x 575–964 and y 112–647.2, with the edges included.
		Vector2 leftDown=new Vector2(listItemPara.renderCamera.rect.x*Screen.width,
									listItemPara.renderCamera.rect.y*Screen.height);
		
		Vector2 rightUp=new Vector2((listItemPara.renderCamera.rect.x+listItemPara.renderCamera.rect.width)*Screen.width,
									 (listItemPara.renderCamera.rect.y+listItemPara.renderCamera.rect.height)*Screen.height);
	   if(pos.x>=leftDown.x && pos.x<=rightUp.x
	      &&pos.y>=leftDown.y && pos.y<=rightUp.y)
	   {
		  return true;
		} 
		
		return false;
	}
	
	public void EnableButtons()
	{
		input=true;
		// Each row must already exist, since the arrays are filled by Show.
		for(int i=0;i<uiTeamManagementRemainList.Length;i++)
		{
			uiTeamManagementRemainList[i].bt_Choose.buttonState=ButtonState.Normal;
			uiTeamManagementRemainList[i].bt_Delete.buttonState=ButtonState.Normal;
		}
	}
	
	public void DisableButtons()
	{
		input=false;
		for(int i=0;i<uiTeamManagementRemainList.Length;i++)
		{
			uiTeamManagementRemainList[i].bt_Choose.buttonState=ButtonState.Disable;
			uiTeamManagementRemainList[i].bt_Delete.buttonState=ButtonState.Disable;
		}
	}
	
	/// <summary>
	/// Selection sort into descending score order. For scores [60, 80, 70], the first pass swaps
	/// rows 0 and 1 and the second swaps rows 1 and 2, giving [80, 70, 60] and ranks [1, 2, 0].
	/// Because of the swaps, equal scores keep no guaranteed order.
	/// </summary>
	public void SortSubstuteItem()
	{
		//现初始化为正常排序
		for(int i=0;i<uiTeamManagementRemainListRank.Length;i++)
		{
			uiTeamManagementRemainListRank[i]=i;
		}
		
		int iMaxID=0;
		UI_TeamManagementRemain11Item swapUI=null;
		for(int i=0;i<uiTeamManagementRemainList.Length-1;i++)
		{
			iMaxID=i;
			for(int j=i+1;j<uiTeamManagementRemainList.Length;j++)
			{
				if(uiTeamManagementRemainList[j].score>uiTeamManagementRemainList[iMaxID].score)
				{
					iMaxID=j;
				}
			}
			if(iMaxID!=i)
			{
				swapUI=uiTeamManagementRemainList[i];
				uiTeamManagementRemainList[i]=uiTeamManagementRemainList[iMaxID];
				uiTeamManagementRemainList[iMaxID]=swapUI;

                int iSwapRank = uiTeamManagementRemainListRank[i];
                uiTeamManagementRemainListRank[i] = uiTeamManagementRemainListRank[iMaxID];
                uiTeamManagementRemainListRank[iMaxID] = iSwapRank;
			}
		}
	}
}
