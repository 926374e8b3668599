/*
 * Drives joystick navigation for a squad screen. CreateButtonRelative builds button nodes for the
 * starting players, the substitutes and a two-page squad grid, regroups the starting nodes into
 * rows, and sets the first focus. MyUpdate is called each frame by its owner. It consumes the
 * direction and A-button flags from InputJoystickPool, moves focus through IJBCL, and scrolls the
 * substitute or squad panel until the focused entry is back inside fixed screen bounds. Two
 * presses in a row on player buttons go through a small state machine that ends in
 * uiMySquad.ChangePlayer with both list indices.
 */
using UnityEngine;

public class UI_MySquad_MIRIZO : MonoBehaviour {
	/// <summary>
	/// Either Zero or One. One means firstPressedButton is waiting for a second press that will
	/// complete a swap.
	/// </summary>
	private ChoosedHowMuchButton currentChoosedHowMuchButton;
	/// <summary>
	/// The list the pending first press came from; it is passed with its index to ChangePlayer.
	/// </summary>
	private ChooseWhitchButton firstButtonType;
	private ChooseWhitchButton secondButtonType;
	/// <summary>
	/// The node held from the first press. Its pressed look is removed with RecoverPress when the
	/// selection ends or moves to another node.
	/// </summary>
	private InputJoystickButtonNode firstPressedButton;
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	public InputJoystickButtonNode SquadCancel;
	public UI_MySquad_SubstuteList uiMySquadSubstuteList;
	public UI_MySquad_StartingList uiMySquadStartingList;
	public UI_MySquad uiMySquad;
	public UI_MySquad_SquadList uiMySquadSquadList;
	
	public InputJoystickButtonContainerList startingList;
	public InputJoystickButtonContainerList substituteList;
	public InputJoystickButtonNode SquadNode;		
	public InputJoystickButtonNode TrainingNode;
	
	public InputJoystickButtonContainerList StartingAndTrainingList;
	public InputJoystickButtonContainerList SquadList;

	
	/// <summary>
	/// Upper bound for a substitute entry's world y. Focusing an entry above it makes the
	/// substitute panel scroll down. YSingleMin is the matching lower bound.
	/// </summary>
	private float YSingleMax = 0.814f;
	private float YSingleMin;
	/// <summary>
	/// Distance the panel moves per real-time second. At 2, a step taken 0.016 s after the last one
	/// moves the panel 0.032.
	/// </summary>
	private float MoveSpeed = 2f;
	/// <summary>
	/// Shared by both panels. MoveDown and MoveTop move the substitute panel on y, and MoveLeft and
	/// MoveRight move the squad panel on x, so only one panel scrolls at a time.
	/// </summary>
	private MoveMode currentYMoveState = MoveMode.Stop;
	/// <summary>
	/// Target coordinate for the active move: a y position in the vertical modes and an x position
	/// in the horizontal ones.
	/// </summary>
	private float currentMoveYDes = 0f;
	/// <summary>
	/// Real time of the previous scroll step. Each step moves by the time elapsed since then, so
	/// the speed follows neither the frame rate nor Time.timeScale.
	/// </summary>
	private float currentRealTime = 0f;
	
	private float XSingleMax = 0.78f;
	private float XSingleMin;	

	
	public void MyUpdate(){
		// Each joystick direction is handled once: the pool flag is reset after use, and
		// HasArriveCenter is cleared with it.
		if(InputJoystickPool.currentRockType!=RockTypeForUI.Null){
			ChangeNextFocusButton(InputJoystickPool.currentRockType);
			InputJoystickPool.currentRockType = RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter = false;
		}
		
		// The A click is consumed here and applied to whichever node has focus.
		if(InputJoystickPool.ButtonJoystickAClicked){
			InputJoystickPool.ButtonJoystickAClicked = false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
		}
		
		// A scroll advances one step per call until it passes its target, then the state returns
		// to Stop.
		switch(currentYMoveState){
		case MoveMode.MoveDown:
			uiMySquadSubstuteList.transform.Translate(new Vector3(0,-MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			// Once the panel passes the target, the overshoot is translated back so the panel ends
			// exactly on currentMoveYDes.
			if(uiMySquadSubstuteList.transform.position.y<=currentMoveYDes){
				uiMySquadSubstuteList.transform.Translate(new Vector3(0,currentMoveYDes-uiMySquadSubstuteList.transform.position.y,0));
				currentYMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.MoveTop:
			uiMySquadSubstuteList.transform.Translate(new Vector3(0,MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if(uiMySquadSubstuteList.transform.position.y>=currentMoveYDes){
				uiMySquadSubstuteList.transform.Translate(new Vector3(0,currentMoveYDes-uiMySquadSubstuteList.transform.position.y,0));
				currentYMoveState = MoveMode.Stop;
			}			
			break;
		case MoveMode.Stop:
			break;
		case MoveMode.MoveRight:
			uiMySquadSquadList.transform.Translate(new Vector3(MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0,0));
			currentRealTime = Time.realtimeSinceStartup;
			if(uiMySquadSquadList.transform.position.x>=currentMoveYDes){
				uiMySquadSquadList.transform.Translate(new Vector3(currentMoveYDes-uiMySquadSquadList.transform.position.x,0,0));
				currentYMoveState = MoveMode.Stop;
			}			
			break;
		case MoveMode.MoveLeft:
			uiMySquadSquadList.transform.Translate(new Vector3(-MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0,0));
			currentRealTime = Time.realtimeSinceStartup;
			if(uiMySquadSquadList.transform.position.x<=currentMoveYDes){
				uiMySquadSquadList.transform.Translate(new Vector3(currentMoveYDes-uiMySquadSquadList.transform.position.x,0,0));
				currentYMoveState = MoveMode.Stop;
			}
			break;			
		}
	}
	
	public void SetGameobjectActive(bool active){
		// Activates or deactivates this object together with all of its children.
		gameObject.SetActiveRecursively(active);
	}
	
	public void ChangeNextFocusButton( RockTypeForUI currentRock)
	{
		// curNode is read before the focus indices are cleared and rewritten, so the old node can
		// still be unfocused afterwards.
		InputJoystickButtonNode curNode = IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode nextNode = null;
		// Focus changes only when IJBCL returns true and supplies nextNode.
		if(IJBCL.ChangeNextFocusButton(currentRock,curNode,ref nextNode)){
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(nextNode);
			SetPreviousButtonUnfocus(curNode);
			SetCurrentButtonFocus(nextNode);
			
			//根據按鈕所在地方，判斷要執行選人的時候，是否要將人物移動到正確位置
			if(IJBCL.currentFocusIndex == 0 && IJBCL.buttonLists[0].currentFocusIndex == 1)
			{
				SetCurrentSubstituteRunMode(nextNode);
			}
			else if(IJBCL.currentFocusIndex == 2 && IJBCL.buttonLists[2].currentFocusIndex == 0)
			{
				SetCurrentSquadRunMode(nextNode);
			}
		}
	
	}
	
	public void SetCurrentButtonFocus(InputJoystickButtonNode curretNode){
		curretNode.SetCurrentButtonState(InputJoystickButtonState.FocusState);
	}

	public void SetPreviousButtonUnfocus(InputJoystickButtonNode curretNode){
		curretNode.SetCurrentButtonState(InputJoystickButtonState.NormalState);
	}
	
	public void ClearListsNodeIndex()
	{
		IJBCL.ClearListNodeIndex();
	}
	
	public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode){
		IJBCL.SetCurrentListNodeIndex(curretNode);
	}
	
	public void CreateButtonRelative(){
		
		InputJoystickPool.ClearInputPool();		
		
		// Each button gets its own prefab instance and borrows its textures, button and camera
		// from the matching UI entry. Node i and entry i therefore share an index, which
		// SearchButtonIndex and the scroll code rely on.
		Object prefab = Resources.Load( "UIPrefab/InputJoystickButtonNode" );
		// Exactly 11 starting nodes are built, so UI_MySquadStartingList needs at least 11
		// entries.
		startingList.buttonNodes = new InputJoystickButtonNode[11];
		InputJoystickButtonNode newNode;
		for(int i=0;i<11;i++){
			newNode = ((GameObject)Instantiate(prefab)).GetComponent<InputJoystickButtonNode>();
			newNode.gameObject.transform.parent = startingList.transform;
			startingList.buttonNodes[i] = newNode;
			startingList.buttonNodes[i].MainTexture = uiMySquadStartingList.UI_MySquadStartingList[i].background;
			// buttonType 0 marks starting players and 1 marks substitutes. SetCurrentButtonPressed
			// and SearchButtonIndex branch on this value.
			startingList.buttonNodes[i].buttonType = 0;
			startingList.buttonNodes[i].button = uiMySquadStartingList.UI_MySquadStartingList[i].bt_Choose;
			startingList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			startingList.buttonNodes[i].normalColor = new Color32(128,128,128,128);
			startingList.buttonNodes[i].activeColor = new Color32(40,40,40,80);
			startingList.buttonNodes[i].PressedAniType = BeFocusedAniType.SetTextureEnable;
			startingList.buttonNodes[i].PressedTexture = uiMySquadStartingList.UI_MySquadStartingList[i].objectChoosed.guiTexture;
		}
		// Regroups the 11 flat nodes into rows before any substitute or squad nodes exist.
		ResortStartingNodesList();
		
		// One node per substitute entry, so this list can have any length, including zero.
		substituteList.buttonNodes = new InputJoystickButtonNode[uiMySquadSubstuteList.uiMySquadSubstuteList.Length];
		for(int i=0;i<substituteList.buttonNodes.Length;i++){
			newNode = ((GameObject)Instantiate(prefab)).GetComponent<InputJoystickButtonNode>();
			newNode.gameObject.transform.parent = substituteList.transform;
			substituteList.buttonNodes[i] = newNode;
			substituteList.buttonNodes[i].MainTexture = uiMySquadSubstuteList.uiMySquadSubstuteList[i].guiBKForInputJoystick;			
			substituteList.buttonNodes[i].button = uiMySquadSubstuteList.uiMySquadSubstuteList[i].bt_Choose;
			substituteList.buttonNodes[i].RenderCamera = uiMySquadSubstuteList.uiMySquadSubstuteList[i].renderCamera;
			substituteList.buttonNodes[i].buttonType = 1;
			substituteList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			substituteList.buttonNodes[i].normalColor = new Color32(128,128,128,0);
			substituteList.buttonNodes[i].activeColor = new Color32(255,255,255,255);
			substituteList.buttonNodes[i].PressedAniType = BeFocusedAniType.SetTextureEnable;
			substituteList.buttonNodes[i].PressedTexture = uiMySquadSubstuteList.uiMySquadSubstuteList[i].objectButtonChoosed.guiTexture;
		}
				
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
		
		// When opened from UI_GamePase, the squad and training buttons and their containers are
		// turned off. Otherwise only quick play disables training.
		if(UI_MySquad.whichCallMe == WhichCallMe.UI_GamePase){
			SquadNode.buttonEnable = false;
			TrainingNode.buttonEnable = false;
			StartingAndTrainingList.buttonLists[1].Enable = false;
			IJBCL.buttonLists[2].Enable = false;
		}else{
			switch(GameData.ReadCurrentSelectWhichGameMode())
			{
			case GameMode.GM_QuickPlay: TrainingNode.buttonEnable = false; break;
			default: break;
			}
		}
		
		//-------------------------------------------squad button----------------
		SquadList.buttonLists[0].buttonNodes = new InputJoystickButtonNode[6];
		SquadList.buttonLists[1].buttonNodes = new InputJoystickButtonNode[6];
		// Twelve squad nodes fill two lists of six. i/6 picks the list and i%6 the slot, so i=7
		// goes to list 1, slot 1.
		for(int i=0;i<12;i++){
			newNode = ((GameObject)Instantiate(prefab)).GetComponent<InputJoystickButtonNode>();
			newNode.gameObject.transform.parent = SquadList.buttonLists[i/6].transform;
			SquadList.buttonLists[i/6].buttonNodes[i%6] = newNode;
			SquadList.buttonLists[i/6].buttonNodes[i%6].MainTexture = uiMySquadSquadList.uiMySquadSquadList[i].guiTextureSquad;
			SquadList.buttonLists[i/6].buttonNodes[i%6].button = uiMySquadSquadList.uiMySquadSquadList[i].bt_Choose;
			SquadList.buttonLists[i/6].buttonNodes[i%6].RenderCamera = uiMySquadSquadList.uiMySquadSquadList[i].renderCamera;
			SquadList.buttonLists[i/6].buttonNodes[i%6].focusedAniType = BeFocusedAniType.ChangeScaleAndAniColor;
			SquadList.buttonLists[i/6].buttonNodes[i%6].activeScale = new Vector3(0.01f, 0.01f, 0);
			SquadList.buttonLists[i/6].buttonNodes[i%6].activeColor = new Color32(200,200,200,200);
			SquadList.buttonLists[i/6].buttonNodes[i%6].activeTime = 0.8f;
		}
		
		// Ends with the starting and substitute containers active, the squad container off, and
		// focus on startFocusNode.
		SetCurrentShowWindow(false);
		
	}
	
	/// <summary>
	/// Finds the focused node's index in substituteList. It matches its substitute entry's index
	/// because both arrays were filled in the same loop. A scroll starts only if that entry lies
	/// outside the y bounds; otherwise the move state is left unchanged.
	/// </summary>
	private void SetCurrentSubstituteRunMode(InputJoystickButtonNode currentNode){
		int j=-1;
		for(int i=0; i<substituteList.buttonNodes.Length; i++){
			if(substituteList.buttonNodes[i] == currentNode){j=i;break;}
		}
		if(j<0){
			Debug.LogError("Not find current node!");
			return;
		}
		// Resetting the timer keeps the first scroll step from counting time since an earlier
		// move.
		currentRealTime = Time.realtimeSinceStartup;
		//if there is button out of range, move the button set.
		float currentY = uiMySquadSubstuteList.uiMySquadSubstuteList[j].transform.position.y;
		if(currentY<YSingleMin){
			currentYMoveState = MoveMode.MoveTop;
			// Moves the panel up by exactly the entry's distance below YSingleMin, so the entry
			// lands on that bound.
			currentMoveYDes = uiMySquadSubstuteList.transform.position.y + YSingleMin - currentY;
		}else if(currentY>YSingleMax){
			currentYMoveState = MoveMode.MoveDown;
			// Example: YSingleMax 0.814, entry y 0.9 and panel y 0.5 give a target of 0.5 - 0.086
			// = 0.414.
			currentMoveYDes = uiMySquadSubstuteList.transform.position.y - (currentY - YSingleMax);
		}
	}
	
	/// <summary>
	/// Works like the substitute case but on x. The 12 squad nodes are searched in the same i/6,
	/// i%6 order they were created in, and the squad panel moves right or left so the entry lands
	/// on XSingleMin or XSingleMax.
	/// </summary>
	private void SetCurrentSquadRunMode(InputJoystickButtonNode currentNode){
		int j=-1;
		for(int i=0; i<12; i++){
			if(SquadList.buttonLists[i/6].buttonNodes[i%6] == currentNode){j=i;break;}
		}
		if(j<0){
			Debug.LogError("Not find current node!");
			return;
		}
		currentRealTime = Time.realtimeSinceStartup;
		//if there is button out of range, move the button set.
		float currentX = uiMySquadSquadList.uiMySquadSquadList[j].transform.position.x;
		if(currentX<XSingleMin){
			currentYMoveState = MoveMode.MoveRight;
			currentMoveYDes = uiMySquadSquadList.transform.position.x + XSingleMin - currentX;
		}else if(currentX>XSingleMax){
			currentYMoveState = MoveMode.MoveLeft;
			currentMoveYDes = uiMySquadSquadList.transform.position.x - (currentX - XSingleMax);
		}
	}
	
	/// <summary>
	/// Turns the starting nodes into rows. Nodes are sorted by y, and each row collects nodes whose
	/// y is within 0.05 of the row's leftmost node. Each row becomes a left-to-right list, and
	/// startingList becomes a top-to-bottom list of rows. Exactly 11 nodes are assumed.
	/// </summary>
	public void ResortStartingNodesList(){
		// If startingList already holds child lists, up to 11 nodes are taken from them in order
		// in place of the array just built. The first child list's object is then destroyed.
		if(startingList.buttonLists.Length>=1){
			startingList.buttonNodes = new InputJoystickButtonNode[11];
			for(int i=0,j=0 ; j<startingList.buttonLists.Length && i<11 ; j++){
				for(int ii=0; ii<startingList.buttonLists[j].buttonNodes.Length && i<11 ; i++,ii++){
					startingList.buttonNodes[i] = startingList.buttonLists[j].buttonNodes[ii];
				}
			}
			Destroy(startingList.buttonLists[0].gameObject);
		}
		startingList.buttonLists = new InputJoystickButtonContainerList[0];
		//sort nodes
		System.Collections.Generic.List<InputJoystickButtonNode> startingNode = new System.Collections.Generic.List<InputJoystickButtonNode>();
		// Insertion sort by MainTexture y: each node goes before the first earlier node that is
		// not lower than it, giving ascending y.
		for(int i=0;i<11;i++){
			int j=0;
			while(j<i && startingNode[j].MainTexture.transform.position.y<startingList.buttonNodes[i].MainTexture.transform.position.y){
				j++;
			}
			startingNode.Insert(j,startingList.buttonNodes[i]);
		}
		
		Object prefab = Resources.Load( "UIPrefab/InputJoystickButtonList" );
		InputJoystickButtonContainerList newList;
		System.Collections.Generic.List<InputJoystickButtonContainerList> newListParent = new System.Collections.Generic.List<InputJoystickButtonContainerList>();
		System.Collections.Generic.List<InputJoystickButtonNode> newNodeInFiveList = new System.Collections.Generic.List<InputJoystickButtonNode>();
		newNodeInFiveList.Add(startingNode[0]);
		for(int i=1;i<11;i++){
			// Example: a row starting at y 0.10 takes a node at 0.12, since that is below 0.15,
			// but not one at 0.30, which closes the row and starts a new one. Inserting by x keeps
			// each row ordered left to right.
			if(startingNode[i].MainTexture.transform.position.y<newNodeInFiveList[0].MainTexture.transform.position.y+0.05f){
				int j=0;
				float newX = startingNode[i].MainTexture.transform.position.x;
				while(j<newNodeInFiveList.Count && newNodeInFiveList[j].MainTexture.transform.position.x<newX){
					j++;
				}
				newNodeInFiveList.Insert(j,startingNode[i]);
			}else{
				newList = ((GameObject)Instantiate(prefab)).GetComponent<InputJoystickButtonContainerList>();
				newList.gameObject.transform.parent = startingList.transform;
				newList.buttonType = InputJoystickButtonContainerListType.ButtonLeftToRight;
				newList.buttonNodes = new InputJoystickButtonNode[newNodeInFiveList.Count];
				for(int ii=0;ii<newNodeInFiveList.Count;ii++){
					newList.buttonNodes[ii] = newNodeInFiveList[ii];
					newNodeInFiveList[ii].transform.parent = newList.transform;
				}
				newNodeInFiveList.Clear();
				newNodeInFiveList.Add(startingNode[i]);
				newListParent.Add(newList);
			}
			// The last node never reaches the else branch that closes a row, so the final row is
			// closed here.
			if(i==10){
				newList = ((GameObject)Instantiate(prefab)).GetComponent<InputJoystickButtonContainerList>();
				newList.gameObject.transform.parent = startingList.transform;
				newList.buttonType = InputJoystickButtonContainerListType.ButtonLeftToRight;
				newList.buttonNodes = new InputJoystickButtonNode[newNodeInFiveList.Count];
				for(int ii=0;ii<newNodeInFiveList.Count;ii++){
					newList.buttonNodes[ii] = newNodeInFiveList[ii];
					newNodeInFiveList[ii].transform.parent = newList.transform;
				}
				newListParent.Add(newList);
			}
		}
		startingList.buttonType = InputJoystickButtonContainerListType.TopToDownList;
		startingList.buttonLists = new InputJoystickButtonContainerList[newListParent.Count];
		// Rows were built from the lowest y upward, so they are stored in reverse to put the
		// highest row first.
		for(int i=0;i<newListParent.Count;i++){
			startingList.buttonLists[i] = newListParent[newListParent.Count-1-i];
		}
		// The nodes now live only in the row lists, so the flat array is emptied.
		startingList.buttonNodes = new InputJoystickButtonNode[0];

	}
	
	/// <summary>
	/// Passing true gives input to container 2 only, focused on SquadCancel. Passing false gives it
	/// to containers 0 and 1, focused on startFocusNode. Either way the old focus is unfocused
	/// first and any unfinished swap is dropped.
	/// </summary>
	public void SetCurrentShowWindow(bool IsShowingSquad){
		if(IsShowingSquad){
			//startdisable
			IJBCL.buttonLists[0].Enable = false;
			IJBCL.buttonLists[1].Enable = false;
			IJBCL.buttonLists[2].Enable = true;
			//old node disable
			InputJoystickButtonNode curNode = IJBCL.GetCurrentFocusButtonNode();
			if(curNode != null){
				SetPreviousButtonUnfocus(curNode);
			}
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(SquadCancel);
			SetCurrentButtonFocus(SquadCancel);
		}else{
			//startactive
			IJBCL.buttonLists[0].Enable = true;
			IJBCL.buttonLists[1].Enable = true;
			IJBCL.buttonLists[2].Enable = false;
			//old node disable
			InputJoystickButtonNode curNode = IJBCL.GetCurrentFocusButtonNode();
			if(curNode != null){
				SetPreviousButtonUnfocus(curNode);
			}
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(startFocusNode);
			SetCurrentButtonFocus(startFocusNode);
		}
		ResetAllChoosed();
	}
	
	/// <summary>
	/// Handles a two-press swap. The first press on a starting (0) or substitute (1) node is
	/// remembered. A second press on another node calls ChangePlayer, unless both nodes are
	/// substitutes, in which case the selection moves to the new node. Pressing the same node again
	/// cancels the selection.
	/// </summary>
	public void SetCurrentButtonPressed(InputJoystickButtonNode curretNode){
		bool twoInSwap=false;
		
		switch(currentChoosedHowMuchButton){
		case ChoosedHowMuchButton.Zero:
			switch(curretNode.buttonType){
			case 0:
				firstPressedButton = curretNode;
				firstButtonType = ChooseWhitchButton.Starting;
				currentChoosedHowMuchButton = ChoosedHowMuchButton.One;
				break;
			case 1:
				firstPressedButton = curretNode;
				firstButtonType = ChooseWhitchButton.Substutates;
				currentChoosedHowMuchButton = ChoosedHowMuchButton.One;
				break;
			}
			// The node shows as pressed even when its type is neither 0 nor 1, but then no
			// selection is recorded and the count stays Zero.
			curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
			break;
		case ChoosedHowMuchButton.One:
			if(firstPressedButton!=curretNode){
				switch(curretNode.buttonType){
				case 0:
					switch(firstButtonType){
					case ChooseWhitchButton.Starting:
						firstPressedButton.RecoverPress();
						currentChoosedHowMuchButton = ChoosedHowMuchButton.Zero;
						twoInSwap=true;
						secondButtonType = ChooseWhitchButton.Starting;
						break;
					case ChooseWhitchButton.Substutates:
						firstPressedButton.RecoverPress();
						currentChoosedHowMuchButton = ChoosedHowMuchButton.Zero;
						twoInSwap=true;
						secondButtonType = ChooseWhitchButton.Starting;
						break;
					}
					break;
				case 1:
					switch(firstButtonType){
					case ChooseWhitchButton.Starting:
						firstPressedButton.RecoverPress();
						currentChoosedHowMuchButton = ChoosedHowMuchButton.Zero;
						twoInSwap=true;
						secondButtonType = ChooseWhitchButton.Substutates;
						break;
					case ChooseWhitchButton.Substutates:
						firstPressedButton.RecoverPress();
						firstPressedButton = curretNode;
						curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
						break;
					}
					break;
				// Nodes of any other type only show as pressed and leave the pending selection as
				// it is.
				default:
					curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
					break;
				}
			}else{
				firstPressedButton.RecoverPress();
				currentChoosedHowMuchButton = ChoosedHowMuchButton.Zero;
			}
			break;
		}
		// Indices come from SearchButtonIndex; for example, the third starting entry gives 2.
		// ChangePlayer receives each index together with its list type.
		if(twoInSwap){
			int index1 = SearchButtonIndex(firstPressedButton);
			int index2 = SearchButtonIndex(curretNode);
			uiMySquad.ChangePlayer(firstButtonType,index1,secondButtonType,index2);
		}
	}
	
	/// <summary>
	/// Maps a node back to its entry index by matching its button against each entry's bt_Choose.
	/// Returns 0 when the type is neither 0 nor 1 or no entry matches.
	/// </summary>
	public int SearchButtonIndex(InputJoystickButtonNode buttonNode)
	{
		switch(buttonNode.buttonType)
		{
		case 0:
			for(int i=0; i<uiMySquadStartingList.UI_MySquadStartingList.Length; i++){
				if(buttonNode.button == uiMySquadStartingList.UI_MySquadStartingList[i].bt_Choose){
					return i;
				}
			}
			break;
		case 1:
			for(int i=0; i<substituteList.buttonNodes.Length; i++){
				if(buttonNode.button == uiMySquadSubstuteList.uiMySquadSubstuteList[i].bt_Choose){
					return i;
				}
			}
			break;
		}
		return 0;
	}
		
	/// <summary>
	/// Drops any pending selection and removes the pressed look from the nodes in both flat arrays.
	/// </summary>
	private void ResetAllChoosed()
	{
		currentChoosedHowMuchButton = ChoosedHowMuchButton.Zero;
		for(int i=0;i<startingList.buttonNodes.Length;i++){
			startingList.buttonNodes[i].RecoverPress();
		}
		for(int i=0;i<substituteList.buttonNodes.Length;i++){
			substituteList.buttonNodes[i].RecoverPress();
		}	
	}
	
	
	
}
