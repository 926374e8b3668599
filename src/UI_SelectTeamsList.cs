/*
 * Builds a looping row of club flags and scrolls it one step at a time. Show lays out the geometry
 * and the clamped start index. CreateItems then instantiates one item per club and places the
 * current club at x = 0. MoveLeft and MoveRight change the index and set a move state. Update
 * slides the whole row until the new current item reaches ShowXPos, snaps it there, and wraps
 * far-off items to the other end.
 */
using UnityEngine;

public class UI_SelectTeamsList : MonoBehaviour {
    /// <summary>
    /// Written only when Show has to clamp an out-of-range start index.
    /// </summary>
    public static int CurrentShowNumber = 0;
	
    UI_SelectTeamsItem[] uiChooseClubOrCountryItemList;
    public GUITextureGradualChange guiTextureGradualChange;
	/// <summary>
	/// Holds the row's layout and scroll state: spacing, item count, bounds, speed, the current
	/// index and the move state.
	/// </summary>
	public LeftToRightIteamPara listItemPara = new LeftToRightIteamPara();
    public GUIText textCountryOrClubName;
    public Camera renderCamera;
    public int CurrentLayer;
    
	public void Show(bool isShowingLeft)
    {

        listItemPara.isRecycle = true;
        listItemPara.IteamSpacing = 0.76f;
        listItemPara.ItemNumber = ResourcesName.ClubFlagCount;
        listItemPara.renderCamera = renderCamera;
        // Integer division halves the count. With 20 items and 0.76 spacing, the row starts at -10
        // × 0.76 = -7.6.
        listItemPara.StartPostion = new Vector2(- listItemPara.ItemNumber / 2 * listItemPara.IteamSpacing, 0);

        // Reseeds Unity's generator from clock ticks truncated to int.
        Random.seed = (int)System.DateTime.Now.Ticks;//设置种子
        if (isShowingLeft)
        {
            listItemPara.currentShowNumber = UI_SelectTeams.leftTeamShowNumber;
        }
        else
        {
            listItemPara.currentShowNumber = UI_SelectTeams.rightTeamShowNumber;
        }

        // Clamps the start index into 0 to ItemNumber − 1, so the array and name lookups below
        // stay in range.
        if (listItemPara.currentShowNumber < 0)
        {
            listItemPara.currentShowNumber = 0;
            CurrentShowNumber = 0;
        }
        else if (listItemPara.currentShowNumber > listItemPara.ItemNumber - 1)
        {
            listItemPara.currentShowNumber = listItemPara.ItemNumber - 1;
            CurrentShowNumber = listItemPara.ItemNumber - 1;
        }
        listItemPara.MoveSpeed = 3;
        listItemPara.ShowXPos = 0;
        listItemPara.MinX = listItemPara.StartPostion.x;
         // With 20 items, MaxX = -7.6 + 19 × 0.76 = 6.84. RecycleItems uses MinX and MaxX as the
         // wrap limits.
         listItemPara.MaxX = listItemPara.StartPostion.x + (listItemPara.ItemNumber - 1) * listItemPara.IteamSpacing;
        listItemPara.currentMoveState = MoveState.Move_Stop;
        // One array slot per club. The array is indexed by club number, not by position on screen.
        uiChooseClubOrCountryItemList = new UI_SelectTeamsItem[listItemPara.ItemNumber];
        textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
        CreateItems();
    }

    public void CreateItems()
    {
        Object resultPrefabObject = Resources.Load("UIPrefab/UI_SelectTeamsItem");
        guiTextureGradualChange.guiTextureArray = new GUITexture[listItemPara.ItemNumber];
        for (int i = 0; i < listItemPara.ItemNumber; i++)
        {
            uiChooseClubOrCountryItemList[i] = (Instantiate(resultPrefabObject) as GameObject).GetComponent<UI_SelectTeamsItem>();
            uiChooseClubOrCountryItemList[i].gameObject.layer = CurrentLayer;
            uiChooseClubOrCountryItemList[i].objectFrontTeamFlag.layer = CurrentLayer;
            uiChooseClubOrCountryItemList[i].ItemIndex = i;
            uiChooseClubOrCountryItemList[i].transform.parent = gameObject.transform;
            uiChooseClubOrCountryItemList[i].renderCamera = listItemPara.renderCamera;
            uiChooseClubOrCountryItemList[i].guiTextureTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[i]) as Texture2D;

            guiTextureGradualChange.guiTextureArray[i] = uiChooseClubOrCountryItemList[i].guiTextureTeamFlag;
            // Rotates the layout so the current club sits in slot N/2, which is at x = 0. For
            // example, with N = 20 and current = 3, item 3 gets (3 + 20 + 7) % 20 = 10, and -7.6 +
            // 10 × 0.76 = 0. Adding N keeps the dividend positive.
            uiChooseClubOrCountryItemList[i].transform.position = new Vector3(listItemPara.StartPostion.x + (i + listItemPara.ItemNumber + (listItemPara.ItemNumber/2 - listItemPara.currentShowNumber)) % listItemPara.ItemNumber  * listItemPara.IteamSpacing, uiChooseClubOrCountryItemList[i].transform.position.y, uiChooseClubOrCountryItemList[i].transform.position.z);
        }
        // Gives the gradual-change effect the starting index once all textures are in the array.
        guiTextureGradualChange.Show(listItemPara.currentShowNumber);
    }

	// Update is called once per frame
	void Update () {
		
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Left:
            // The whole row moves at MoveSpeed units per second. After the target passes ShowXPos,
            // the leftover overshoot is translated back, so the item ends exactly on it. For
            // example, an overshoot to -0.05 is followed by a shift of +0.05.
            MoveAll(-listItemPara.MoveSpeed * Time.deltaTime, 0, 0);
            if (uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x <= listItemPara.ShowXPos)
			{
                MoveAll(listItemPara.ShowXPos - uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x, 0, 0);
				RecycleItems();
				listItemPara.currentMoveState = MoveState.Move_Stop;
                // The name label changes only once the row has stopped.
                textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
			}
            break;
		case MoveState.Move_Right:
            MoveAll(listItemPara.MoveSpeed * Time.deltaTime, 0, 0);
			if(uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x >= listItemPara.ShowXPos)
			{
                MoveAll(listItemPara.ShowXPos - uiChooseClubOrCountryItemList[listItemPara.currentShowNumber].transform.position.x, 0, 0);
				RecycleItems();
				listItemPara.currentMoveState = MoveState.Move_Stop;
                textCountryOrClubName.text = ResourcesName.ClubFlagString[listItemPara.currentShowNumber];
			}
            break;
		case MoveState.Move_Stop:
			//nothing to do .
			break;
		}
	}
	
	public int MoveLeft()
	{
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Left:
			//do nothing!
			break;
		case MoveState.Move_Right:
        case MoveState.Move_Stop:
            // Advances with wrap-around: with 20 items, 19 becomes 0. A click while already moving
            // left is ignored. A click while moving right reverses the direction toward the new
            // target.
            listItemPara.currentShowNumber = (listItemPara.currentShowNumber + 1 + listItemPara.ItemNumber) % listItemPara.ItemNumber;
			listItemPara.currentMoveState = MoveState.Move_Left;
            // The first argument is the index just left. For example, for new index 0, (0 − 1 +
            // 20) % 20 = 19.
            guiTextureGradualChange.ExchangeGUITexture((listItemPara.currentShowNumber - 1 + listItemPara.ItemNumber) % listItemPara.ItemNumber, listItemPara.currentShowNumber);
            break;
		}
        return listItemPara.currentShowNumber;
	}
	
	public int MoveRight()
	{
		switch(listItemPara.currentMoveState)
		{
		case MoveState.Move_Right:
			//do nothing
			break;
        case MoveState.Move_Left:
        case MoveState.Move_Stop:
            // Steps back with wrap-around: 0 becomes 19 with 20 items. The texture swap below
            // passes the old index, (19 + 1) % 20 = 0.
            listItemPara.currentShowNumber = (listItemPara.currentShowNumber  - 1 + listItemPara.ItemNumber) % listItemPara.ItemNumber;
			
			listItemPara.currentMoveState = MoveState.Move_Right;
            guiTextureGradualChange.ExchangeGUITexture((listItemPara.currentShowNumber +  1 ) % listItemPara.ItemNumber, listItemPara.currentShowNumber);
            break;
		}
        return listItemPara.currentShowNumber;
	}
	
	//移动GameObject
	void MoveAll(float dx, float dy, float dz)
	{
        // Moves this parent transform, which carries every child item with it.
        transform.Translate(new Vector3(dx, dy, dz));
	}
	
	void RecycleItems()
	{
		//始终保证是ItemNumber个体物处于ShowRangeX范围  
        for (int i = 0; i < listItemPara.ItemNumber; i++)
		{
            // An item more than one spacing past either bound jumps by the full row length, N ×
            // spacing, to the other end. For example, with MinX = -7.6 and spacing 0.76, an item
            // at -8.4 moves to 6.8.
            if (uiChooseClubOrCountryItemList[i].transform.position.x < listItemPara.MinX - listItemPara.IteamSpacing)
			{
                uiChooseClubOrCountryItemList[i].transform.position = new Vector3(uiChooseClubOrCountryItemList[i].transform.position.x + listItemPara.ItemNumber * listItemPara.IteamSpacing, uiChooseClubOrCountryItemList[i].transform.position.y, uiChooseClubOrCountryItemList[i].transform.position.z);
			}
            if (uiChooseClubOrCountryItemList[i].transform.position.x > listItemPara.MaxX + listItemPara.IteamSpacing)
			{
                uiChooseClubOrCountryItemList[i].transform.position = new Vector3(uiChooseClubOrCountryItemList[i].transform.position.x - listItemPara.ItemNumber * listItemPara.IteamSpacing, uiChooseClubOrCountryItemList[i].transform.position.y, uiChooseClubOrCountryItemList[i].transform.position.z);
			}
			
		}
	}
}
