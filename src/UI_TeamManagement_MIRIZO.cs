/*
 * Drives joystick control of a team-management screen. Each MyUpdate call consumes pending stick
 * and A/B flags from InputJoystickPool, moves focus through the IJBCL node tree, and runs a
 * two-press selection that swaps players between the starting, substitute and remaining lists
 * through uiTeamManagement.ChangePlayer. CreateButtonRelative has to run before input is handled:
 * it builds one button node per UI entry in three fixed slots of IJBCL (buttonLists[0] children 0,
 * 1 then 0, and 2). When focus lands on a Double-type node, MyUpdate later scrolls the
 * remaining-players panel at a fixed speed until that row sits inside a vertical window.
 */
using UnityEngine;
using LitJson;

public class UI_TeamManagement_MIRIZO : MonoBehaviour {

	/// <summary>
	/// Selection progress: Zero means nothing is picked, and One means firstPressedButton holds a
	/// pending pick that waits for a second press.
	/// </summary>
	private ChoosedHowMuchButton				currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;
	/// <summary>
	/// List type of the pending pick; it is passed to ChangePlayer as the first side of a swap.
	/// </summary>
	private ChooseWhitchButton					firstButtonType;
	private ChooseWhitchButton					secondButtonType;
	private InputJoystickButtonNode				firstPressedButton;
	/// <summary>
	/// Node tree navigated here: buttonLists[0].buttonLists[0] holds starting nodes,
	/// [1].buttonLists[0] holds substitutes, and [2] holds remaining players.
	/// </summary>
	public InputJoystickButtonContainerList		IJBCL;
	public InputJoystickButtonNode				startFocusNode;
	
	public UI_TeamManagement					uiTeamManagement;
	public UI_TeamManagementStarting11List		uiStarting11;
	public UI_TeamManagementSubstitutesList		uiSubstitutes;
	public UI_TeamManagementRemainList			uiRemain;
	
	/// <summary>
	/// YAllMin/YAllMax clamp the panel's target y, while YSingleMin/YSingleMax bound the world y a
	/// focused remaining row must reach.
	/// </summary>
	private float								YAllMax=10000;
	private float								YAllMin=0;
	private float								YSingleMax=0.876f;
	private float								YSingleMin=0;
		
	/// <summary>
	/// Scroll speed in world units per real second.
	/// </summary>
	private float								MoveSpeed=2f;
	/// <summary>
	/// Target y for uiRemain, set by SetCurrentRunMode and reached by the movement switch in
	/// MyUpdate.
	/// </summary>
	private float								currentMoveYDes;
	private MoveMode							currentMoveState=MoveMode.Stop;
	
	/// <summary>
	/// Time of the last scroll step, taken from realtimeSinceStartup, so scrolling is unaffected by
	/// Time.timeScale.
	/// </summary>
	private float								currentRealTime;
	
	
	/// <summary>
	/// This is not a Unity message, so it runs only when something calls it. Input is handled
	/// before the scroll step, so a focus change made this call can start movement in the same
	/// call.
	/// </summary>
	public void MyUpdate()
	{
		if(InputJoystickPool.currentRockType!=RockTypeForUI.Null)
		{
			ChangeNextFocusButton(InputJoystickPool.currentRockType);
			// The flags are cleared after handling so that each stick or button event acts only
			// once.
			InputJoystickPool.currentRockType=RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter=false;
		}
			
		if(InputJoystickPool.ButtonJoystickAClicked)
		{
			InputJoystickPool.ButtonJoystickAClicked=false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());	
		}
		
		if(InputJoystickPool.ButtonJoystickBClicked)
		{
			InputJoystickPool.ButtonJoystickBClicked=false;
			SetCurrentBButtonPressed(IJBCL.GetCurrentFocusButtonNode());	
		}
		
		
		switch(currentMoveState)
		{
		case MoveMode.MoveDown:
			// Step = speed × elapsed real seconds; for example 2 × 0.05 s moves the panel 0.1
			// units down.
			uiRemain.transform.Translate(new Vector3(0,-MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0));
			currentRealTime=Time.realtimeSinceStartup;
			if(uiRemain.transform.position.y<=currentMoveYDes)
			{
				// Once the panel passes the target, this snaps it back to exactly currentMoveYDes
				// before stopping.
				uiRemain.transform.Translate(new Vector3(0,currentMoveYDes-uiRemain.transform.position.y,0));	
				currentMoveState=MoveMode.Stop;
			}
			break;
		case MoveMode.MoveTop:
			uiRemain.transform.Translate(new Vector3(0,MoveSpeed*(Time.realtimeSinceStartup-currentRealTime),0));
			currentRealTime=Time.realtimeSinceStartup;
			if(uiRemain.transform.position.y>=currentMoveYDes)
			{
				// Same overshoot snap as the downward case, for upward movement.
				uiRemain.transform.Translate(new Vector3(0,currentMoveYDes-uiRemain.transform.position.y,0));	
				currentMoveState=MoveMode.Stop;
			}
			break;
		case MoveMode.Stop:
			break;
		}		
	}
	
	
	public void SetGameobjectActive(bool active)
	{
		this.gameObject.SetActiveRecursively(active);	
	}
	
	/// <summary>
	/// Asks IJBCL for the neighbour in the stick direction. Only if one exists does it move the
	/// list indices and swap the focus visuals from the old node to the new one. Double-type nodes
	/// (remaining rows) also trigger a scroll check.
	/// </summary>
	public void ChangeNextFocusButton(RockTypeForUI currentRock)
	{
		InputJoystickButtonNode tempCurrentFocusNode=IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode tempChangeFocusNode=null;
		if(IJBCL.ChangeNextFocusButton(currentRock,tempCurrentFocusNode,ref tempChangeFocusNode))
		{
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(tempChangeFocusNode);
			SetPreviousButtonUnfocus(tempCurrentFocusNode);
			SetCurrentButtonFocus(tempChangeFocusNode);
			if(tempChangeFocusNode.currentButtonType==ButtonType.Double)
				SetCurrentRunMode(tempChangeFocusNode);
		}
	}
	
	public void SetCurrentButtonFocus(InputJoystickButtonNode curretNode)
	{
		curretNode.SetCurrentButtonState(InputJoystickButtonState.FocusState);	
	}
	
	public void SetPreviousButtonUnfocus(InputJoystickButtonNode curretNode)
	{
		curretNode.SetCurrentButtonState(InputJoystickButtonState.NormalState);
	}

	/// <summary>
	/// Two-press swap state machine. In state Zero, any of the three list types is recorded as the
	/// first pick. In state One, pressing the same node cancels, pressing another node of the same
	/// type moves the pick there, and pressing a node of a different type completes a swap and
	/// returns to Zero.
	/// </summary>
	public void SetCurrentButtonPressed(InputJoystickButtonNode curretNode)
	{
		bool										isChange=false;
		switch(currentChoosedHowMuchButton)
		{
			case ChoosedHowMuchButton.Zero:
				switch(curretNode.buttonType)
				{
				case (int)ChooseWhitchButton.Starting:
					firstPressedButton=curretNode;
					firstButtonType=ChooseWhitchButton.Starting;
					currentChoosedHowMuchButton=ChoosedHowMuchButton.One;
					break;
				case (int)ChooseWhitchButton.Substutates:
					firstPressedButton=curretNode;
					firstButtonType=ChooseWhitchButton.Substutates;
					currentChoosedHowMuchButton=ChoosedHowMuchButton.One;
					break;
				case (int)ChooseWhitchButton.otherTeamMates:
					firstPressedButton=curretNode;
					firstButtonType=ChooseWhitchButton.otherTeamMates;
					currentChoosedHowMuchButton=ChoosedHowMuchButton.One;
					break;
				}
				// The press visual is set whatever the node's type, but the state only advances to
				// One for the three known types.
				curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
			break;
			case ChoosedHowMuchButton.One:
				// A second press on the same node falls through to the else branch below, which
				// cancels the pick.
				if(firstPressedButton!=curretNode)
				{
					switch(curretNode.buttonType)
					{
					case (int)ChooseWhitchButton.Starting:
						switch(firstButtonType)
						{
						case ChooseWhitchButton.Starting:
							// Same list: release the old highlight and make this node the pending
							// pick, staying in state One.
							firstPressedButton.RecoverPress();
							firstPressedButton=curretNode;
							curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
							break;
						case ChooseWhitchButton.Substutates:
							firstPressedButton.RecoverPress();
							// Different list: this completes the swap. firstPressedButton is left
							// unchanged so the swap below can still read the first index, and the
							// second node never receives the press visual.
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.Starting;
							break;
						case ChooseWhitchButton.otherTeamMates:
							firstPressedButton.RecoverPress();
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.Starting;
							break;
						default:
							break;
						}
						break;
					case (int)ChooseWhitchButton.Substutates:
						switch(firstButtonType)
						{
						case ChooseWhitchButton.Starting:
							firstPressedButton.RecoverPress();
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.Substutates;
							break;
						case ChooseWhitchButton.Substutates:
							firstPressedButton.RecoverPress();
							firstPressedButton=curretNode;
							curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
							break;
						case ChooseWhitchButton.otherTeamMates:
							firstPressedButton.RecoverPress();
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.Substutates;
							break;
						default:
							break;
						}
						break;
					case (int)ChooseWhitchButton.otherTeamMates:
						switch(firstButtonType)
						{
						case ChooseWhitchButton.Starting:
							firstPressedButton.RecoverPress();
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.otherTeamMates;
							break;
						case ChooseWhitchButton.Substutates:
							firstPressedButton.RecoverPress();
							currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;				
							isChange=true;
							secondButtonType=ChooseWhitchButton.otherTeamMates;
							break;
						case ChooseWhitchButton.otherTeamMates:
							firstPressedButton.RecoverPress();
							firstPressedButton=curretNode;
							curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
							break;
						}
						break;
					default:
						// A node of unknown type only gets the press visual; the pending pick
						// stays as it was.
						curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
						break;
					}
				}
				else
				{
					// A repeated press on the pending node releases it and clears the selection.
					firstPressedButton.RecoverPress();
					currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;
				}
				break;	
		}
		
		if(isChange)
		{
			// Both indices are positions inside each node's own list, found through
			// SearchButtonIndex.
			int					firstIndex=SearchButtonIndex(firstPressedButton);
			int					secondIndex=SearchButtonIndex(curretNode);
			uiTeamManagement.ChangePlayer(firstButtonType,firstIndex,secondButtonType,secondIndex);
		}
	}
	
	/// <summary>
	/// Linear search of the list matching the node's buttonType. It returns 0 when the node is not
	/// found or the type is unknown, which cannot be told apart from a match at slot 0.
	/// </summary>
	public int SearchButtonIndex(InputJoystickButtonNode buttonNode)
	{
		switch(buttonNode.buttonType)
		{
		case (int)ChooseWhitchButton.Starting:
			for(int i=0;i<IJBCL.buttonLists[0].buttonLists[0].buttonNodes.Length;i++)
			{
				if(buttonNode==IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i])
				{
					return i;
				}
			}	
			break;
		case (int)ChooseWhitchButton.Substutates:
			for(int i=0;i<IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes.Length;i++)
			{
				if(buttonNode==IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i])
				{
					return i;
				}
			}
			break;
		case (int)ChooseWhitchButton.otherTeamMates:
			for(int i=0;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
			{
				if(buttonNode==IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i])
				{
					return i;
				}
			}
			break;
		default:
			break;
		}
		return 0;
	}
	
	/// <summary>
	/// Removes the remaining-player node at index. An index outside 0..length-1 is logged and
	/// ignored. Nodes before index are kept, the node's GameObject is destroyed, and later nodes
	/// shift down one slot; with length 5 and index 2, nodes 0 and 1 stay and nodes 3 and 4 move to
	/// slots 2 and 3.
	/// </summary>
	public void DeleteCurrentRemainPlayer(int index)
	{
		//delete
		if(index<=-1||index>=IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length)
		{
			Debug.Log("DeleteCurrentRemainPlayer index is invalid");
			return;
		}
		
		InputJoystickButtonNode[]					tempNodeList=new InputJoystickButtonNode[IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length-1];
		for(int i=0;i<index;i++)
		{
			tempNodeList[i]=IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i];
		}
		GameObject.Destroy(IJBCL.buttonLists[0].buttonLists[2].buttonNodes[index].gameObject);
		for(int i=index+1;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
		{
			tempNodeList[i-1]=IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i];
		}
				
		// The shortened copy replaces the list's array, so IJBCL sees the new length.
		IJBCL.buttonLists[0].buttonLists[2].buttonNodes=new InputJoystickButtonNode[tempNodeList.Length];
		for(int i=0;i<tempNodeList.Length;i++)
		{
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i]=tempNodeList[i];
		}
		//refresh
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
		{
			// Each surviving node is rebound to uiRemain entry i, which needs
			// uiTeamManagementRemainList to have at least as many entries as the shortened node
			// array.
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].buttonType=(int)ChooseWhitchButton.otherTeamMates;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].button=uiRemain.uiTeamManagementRemainList[i].bt_Choose;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].focusedAniType=BeFocusedAniType.ChangeColor;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].normalColor=new Color32(128,128,128,0);
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].activeColor=new Color32(255,255,255,100);
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].PressedAniType=BeFocusedAniType.SetTextureEnable;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].MainTexture=uiRemain.uiTeamManagementRemainList[i].guiForMIRIZO;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].PressedTexture=uiRemain.uiTeamManagementRemainList[i].objectChoosed.guiTexture;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].B_button=uiRemain.uiTeamManagementRemainList[i].bt_Delete;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].currentButtonType=ButtonType.Double;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].RenderCamera=uiRemain.uiTeamManagementRemainList[i].bt_Choose.renderCam;
				
			uiRemain.uiTeamManagementRemainList[i].showObjectChoosed=false;
			uiRemain.uiTeamManagementRemainList[i].showDelete=true;
			uiRemain.uiTeamManagementRemainList[i].ShowGameObject();
		}
		
		// The reset clears any pending pick, because it could refer to a node that was just
		// destroyed or shifted.
		ResetAllData();
	}
	
	/// <summary>
	/// Returns every node in the three lists to normal and unpressed and resets list indices to
	/// startFocusNode. Unlike CreateButtonRelative, it does not apply the focus visual to
	/// startFocusNode.
	/// </summary>
	private void ResetAllData()
	{
		currentChoosedHowMuchButton=ChoosedHowMuchButton.Zero;
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[0].buttonNodes.Length;i++)
		{
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].SetNormal();
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].RecoverPress();
		}
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes.Length;i++)
		{
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].SetNormal();
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].RecoverPress();
		}
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
		{
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].SetNormal();
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].RecoverPress();
		}
		ClearListsNodeIndex();
		SetCurrentListNodeIndex(startFocusNode);
	}
	
	/// <summary>
	/// B only acts on Double-type nodes, which only the remaining-player list sets up.
	/// </summary>
	public void SetCurrentBButtonPressed(InputJoystickButtonNode curretNode)
	{
		//delete
		if(curretNode.currentButtonType==ButtonType.Double)
			curretNode.SetBPress();
	}
	
	public void ClearListsNodeIndex()
	{
		IJBCL.ClearListNodeIndex();
	}
	
	public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode)
	{
		IJBCL.SetCurrentListNodeIndex(curretNode);	
	}
	
	/// <summary>
	/// Builds the navigation nodes from the current UI lists. Pending input is cleared first so
	/// stale presses are not applied to the new nodes. The prefab is loaded once and instantiated
	/// once per entry.
	/// </summary>
	public void CreateButtonRelative()
	{
		InputJoystickPool.ClearInputPool();
		Object			objectTemp=Resources.Load("UIPrefab/InputJoystickButtonNode");
		
		//create starting
		IJBCL.buttonLists[0].buttonLists[0].buttonNodes=new InputJoystickButtonNode[uiStarting11.uiTeamManagementStarting11List.Length];
		InputJoystickButtonNode		tempInputJoystickButtonNode;
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[0].buttonNodes.Length;i++)
		{
			// Each new node is parented under its list's transform and stored at the same index as
			// its UI entry, which SearchButtonIndex and DeleteCurrentRemainPlayer rely on.
			tempInputJoystickButtonNode=(Instantiate(objectTemp) as GameObject).GetComponent<InputJoystickButtonNode>();
			tempInputJoystickButtonNode.gameObject.transform.parent=IJBCL.buttonLists[0].buttonLists[0].transform;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i]=tempInputJoystickButtonNode;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].buttonType=(int)ChooseWhitchButton.Starting;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].button=uiStarting11.uiTeamManagementStarting11List[i].bt_Choose;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].focusedAniType=BeFocusedAniType.ChangeColor;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].normalColor=new Color32(128,128,128,0);
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].activeColor=new Color32(255,255,255,100);
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].PressedAniType=BeFocusedAniType.SetTextureEnable;
			// Starting and substitute nodes use guiForIJK as their main texture, and they get no B
			// button or Double type.
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].MainTexture=uiStarting11.uiTeamManagementStarting11List[i].guiForIJK;
			IJBCL.buttonLists[0].buttonLists[0].buttonNodes[i].PressedTexture=uiStarting11.uiTeamManagementStarting11List[i].objectChoosed.guiTexture;
		}
		
		//create substutes
		IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes=new InputJoystickButtonNode[uiSubstitutes.uiTeamManagementSubstituteList.Length];
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes.Length;i++)
		{
			tempInputJoystickButtonNode=(Instantiate(objectTemp) as GameObject).GetComponent<InputJoystickButtonNode>();
			tempInputJoystickButtonNode.gameObject.transform.parent=IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].transform;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i]=tempInputJoystickButtonNode;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].buttonType=(int)ChooseWhitchButton.Substutates;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].button=uiSubstitutes.uiTeamManagementSubstituteList[i].bt_Choose;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].focusedAniType=BeFocusedAniType.ChangeColor;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].normalColor=new Color32(128,128,128,0);
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].activeColor=new Color32(255,255,255,100);
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].PressedAniType=BeFocusedAniType.SetTextureEnable;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].MainTexture=uiSubstitutes.uiTeamManagementSubstituteList[i].guiForIJK;
			IJBCL.buttonLists[0].buttonLists[1].buttonLists[0].buttonNodes[i].PressedTexture=uiSubstitutes.uiTeamManagementSubstituteList[i].objectChoosed.guiTexture;
		}
		
		//create remains
		IJBCL.buttonLists[0].buttonLists[2].buttonNodes=new InputJoystickButtonNode[uiRemain.uiTeamManagementRemainList.Length];
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
		{
			tempInputJoystickButtonNode=(Instantiate(objectTemp) as GameObject).GetComponent<InputJoystickButtonNode>();
			tempInputJoystickButtonNode.gameObject.transform.parent=IJBCL.buttonLists[0].buttonLists[2].transform;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i]=tempInputJoystickButtonNode;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].buttonType=(int)ChooseWhitchButton.otherTeamMates;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].button=uiRemain.uiTeamManagementRemainList[i].bt_Choose;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].focusedAniType=BeFocusedAniType.ChangeColor;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].normalColor=new Color32(128,128,128,0);
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].activeColor=new Color32(255,255,255,100);
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].PressedAniType=BeFocusedAniType.SetTextureEnable;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].MainTexture=uiRemain.uiTeamManagementRemainList[i].guiForMIRIZO;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].PressedTexture=uiRemain.uiTeamManagementRemainList[i].objectChoosed.guiTexture;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].B_button=uiRemain.uiTeamManagementRemainList[i].bt_Delete;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].currentButtonType=ButtonType.Double;
			IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i].RenderCamera=uiRemain.uiTeamManagementRemainList[i].bt_Choose.renderCam;
			
			uiRemain.uiTeamManagementRemainList[i].showObjectChoosed=false;
			uiRemain.uiTeamManagementRemainList[i].showDelete=true;
			uiRemain.uiTeamManagementRemainList[i].ShowGameObject();
		}
		// The start node gets both the list index and the focus visual, so navigation begins
		// there.
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
	}
	
	/// <summary>
	/// Finds the node's index in the remaining list and reads the matching UI row's world y; a
	/// missing node is logged and leaves movement unchanged. A row below YSingleMin moves the panel
	/// up; for example, a row at y=-0.3 with the panel at 1.0 gives a target of 1.0+0+0.3=1.3. A
	/// row above YSingleMax moves it down; a row at 1.0 with the panel at 1.0 gives
	/// 1.0-0.124=0.876. Targets are clamped to [YAllMin, YAllMax], and a row already inside the
	/// window starts no movement.
	/// </summary>
	private void SetCurrentRunMode(InputJoystickButtonNode currentNode)
	{
		int		index=-1;
		for(int i=0;i<IJBCL.buttonLists[0].buttonLists[2].buttonNodes.Length;i++)
		{
			if(IJBCL.buttonLists[0].buttonLists[2].buttonNodes[i]==currentNode)
			{
				index=i;
				break;
			}
		}
		if(index<0)
		{
			Debug.LogError("Not find current node!");
			return;	
		}
		
		//set move dir
		currentRealTime=Time.realtimeSinceStartup;
		float	currentPosY=uiRemain.uiTeamManagementRemainList[index].transform.position.y;
		if(currentPosY<YSingleMin)
		{
			currentMoveState=MoveMode.MoveTop;
			currentMoveYDes=Mathf.Clamp(uiRemain.transform.position.y+YSingleMin-currentPosY,YAllMin,YAllMax);
		}
		else if(currentPosY>YSingleMax)
		{
			currentMoveState=MoveMode.MoveDown;
			currentMoveYDes=Mathf.Clamp(uiRemain.transform.position.y-(currentPosY-YSingleMax),YAllMin,YAllMax);
		}						
	}
}
