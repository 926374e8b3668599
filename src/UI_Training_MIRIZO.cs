/*
 * Drives joystick navigation on the training screen, which has a player list and a
 * training-capacity list that both scroll vertically. CreateButtonRelative must run first: it
 * builds one joystick button node per list item and focuses the start node. An outside caller then
 * runs MyUpdate each frame. MyUpdate consumes the shared InputJoystickPool flags to move or press
 * the focus, and it advances whichever list scroll is in progress. Moving focus onto an item
 * outside its visible band sets a scroll target. ReCreateCapacity rebuilds the capacity nodes
 * after that list changes and keeps the focus position where it can.
 */
using UnityEngine;

public class UI_Training_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
	public UI_Traning_PlayerTrainingList uiTraningCapacityList;
	public UI_Traning_PlayerList uiTraningPlayerList;
	public UI_Training uiTraining;
	
	public InputJoystickButtonContainerList TraningCapacityList = null;
	public InputJoystickButtonContainerList PlayerList = null;
	
	/// <summary>
	/// Visible band for player items, in world y: an item whose y falls outside 0..0.875 triggers a
	/// scroll.
	/// </summary>
	private float YPlayerSingleMin = 0;
	private float YPlayerSingleMax = 0.875f;
	
	/// <summary>
	/// World units per second of real time, so scrolling speed depends on neither frame rate nor
	/// time scale.
	/// </summary>
	private float PlayerMoveSpeed = 2.0f;
	private MoveMode currentPlayerMoveState = MoveMode.Stop;
	/// <summary>
	/// Target y of the player list scroll. The capacity list keeps its own target.
	/// </summary>
	private float currentMoveYDes;
	/// <summary>
	/// Target y of the capacity list scroll, set by SetCapacityCurrentRunMode.
	/// </summary>
	private float currentCapacityMoveYDes;
	
	/// <summary>
	/// Real-time stamp of the last scroll step, shared by both lists. Each run-mode setter resets
	/// it, so the first step measures from the moment the scroll began.
	/// </summary>
	private float currentRealTime;
	
	/// <summary>
	/// Visible band for capacity items in world y, 0..0.827.
	/// </summary>
	private float YCapacitySingleMin = 0;
	private float YCapacitySingleMax = 0.827f;
	
	
	private float CapacityMoveSpeed = 2.0f;
	private MoveMode currentCapacityMoveState = MoveMode.Stop;
	
	public void MyUpdate() {
		
		// Each joystick direction and each A click is consumed once: the pool flags are cleared
		// here so the next frame does not repeat the move or press.
		if (InputJoystickPool.currentRockType != RockTypeForUI.Null) {
			ChangeNextFocusButton (InputJoystickPool.currentRockType);
			InputJoystickPool.currentRockType = RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter = false;//取消摇杆锁定
		}
		
		if (InputJoystickPool.ButtonJoystickAClicked) {
			InputJoystickPool.ButtonJoystickAClicked = false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
		}
		
		switch (currentPlayerMoveState) {
		case MoveMode.MoveDown:
			// Step = speed × real seconds since the last step; for example, 0.05 s at speed 2
			// moves the list 0.1 down.
			uiTraningPlayerList.transform.Translate(new Vector3(0,-PlayerMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			// On reaching or passing the target, the list is moved back by the overshoot so it
			// stops exactly at currentMoveYDes.
			if (uiTraningPlayerList.transform.position.y <= currentMoveYDes) {
				uiTraningPlayerList.transform.Translate(new Vector3(0,
					currentMoveYDes - uiTraningPlayerList.transform.position.y,0));
				currentPlayerMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.MoveTop:
			uiTraningPlayerList.transform.Translate(new Vector3(0,PlayerMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if (uiTraningPlayerList.transform.position.y >= currentMoveYDes) {
				uiTraningPlayerList.transform.Translate(new Vector3(0,
					currentMoveYDes - uiTraningPlayerList.transform.position.y,0));
				currentPlayerMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.Stop:
			break;
		default:
			break;
		}

		switch (currentCapacityMoveState) {
		// Same stepping as the player list, applied to the capacity list with its own target and
		// state.
		case MoveMode.MoveDown:
			uiTraningCapacityList.transform.Translate(new Vector3(0,-CapacityMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if (uiTraningCapacityList.transform.position.y <= currentCapacityMoveYDes) {
				uiTraningCapacityList.transform.Translate(new Vector3(0,
					currentCapacityMoveYDes - uiTraningCapacityList.transform.position.y,0));
				currentCapacityMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.MoveTop:
			uiTraningCapacityList.transform.Translate(new Vector3(0,CapacityMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if (uiTraningCapacityList.transform.position.y >= currentCapacityMoveYDes) {
				uiTraningCapacityList.transform.Translate(new Vector3(0,
					currentCapacityMoveYDes - uiTraningCapacityList.transform.position.y,0));
				currentCapacityMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.Stop:
			break;
		default:
			break;
		}
	}
	
	public void SetGameobjectActive(bool active) {
		gameObject.SetActiveRecursively(active);
	}
	
	/// <summary>
	/// Asks the container list for the neighbour in the joystick direction. Only when that call
	/// returns true are the node indices, the old node's normal state and the new node's focus
	/// state updated, in that order.
	/// </summary>
	public void ChangeNextFocusButton(RockTypeForUI currentRock) {
		InputJoystickButtonNode curretNode = IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode nextNode = null;
		if (IJBCL.ChangeNextFocusButton(currentRock, curretNode, ref nextNode)) {
			ClearListsNodeIndex ();
			SetCurrentListNodeIndex (nextNode);
			SetPreviousButtonUnfocus(curretNode);
			SetCurrentButtonFocus(nextNode);
			// When sub-list 0 of container 0 holds the focus, the new node is looked up in the
			// capacity list; when sub-list 2 holds it, the node is looked up in the player list. A
			// node that is not found there logs an error, and nothing scrolls.
			if (IJBCL.currentFocusIndex == 0 && IJBCL.buttonLists[0].currentFocusIndex == 0) {
				SetCapacityCurrentRunMode(nextNode);
			}
			if (IJBCL.currentFocusIndex == 0 && IJBCL.buttonLists[0].currentFocusIndex == 2) {
				SetPlayerCurrentRunMode(nextNode);
			}
		}
	}
	
	public void SetCurrentButtonFocus(InputJoystickButtonNode curretNode) {
		curretNode.SetCurrentButtonState(InputJoystickButtonState.FocusState);
	}
	
	public void SetPreviousButtonUnfocus(InputJoystickButtonNode curretNode) {
		curretNode.SetCurrentButtonState(InputJoystickButtonState.NormalState);
	}
	
	public void SetCurrentButtonPressed(InputJoystickButtonNode curretNode) {
		curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
	}
	
	public void ClearListsNodeIndex() {
		IJBCL.ClearListNodeIndex ();
	}
	
	public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode) {
		IJBCL.SetCurrentListNodeIndex (curretNode);
	}
	
	/// <summary>
	/// Clears queued joystick input, then instantiates one joystick node prefab per item of each
	/// list and binds it to that item's choose button, texture and render camera.
	/// </summary>
	public void CreateButtonRelative() {
		InputJoystickPool.ClearInputPool ();
		Object temp = Resources.Load("UIPrefab/InputJoystickButtonNode");
		
		PlayerList.buttonNodes = new InputJoystickButtonNode[uiTraningPlayerList.uiTraningPlayerList.Length];
		InputJoystickButtonNode ijbn;
		for (int i = 0; i < PlayerList.buttonNodes.Length; i++) {
			ijbn = (Object.Instantiate(temp) as GameObject).GetComponent<InputJoystickButtonNode>(); 
			ijbn.gameObject.transform.parent = PlayerList.transform;
			PlayerList.buttonNodes[i] = ijbn;
			PlayerList.buttonNodes[i].button = uiTraningPlayerList.uiTraningPlayerList[i].bt_Choose;
			
			PlayerList.buttonNodes[i].MainTexture = uiTraningPlayerList.uiTraningPlayerList[i].guiPlayerBlackForMIRIZO.GetComponent<GUITexture>();
			PlayerList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			// Unfocused items are tinted grey with zero alpha; focus switches them to opaque
			// white.
			PlayerList.buttonNodes[i].normalColor = new Color32(128, 128, 128, 0);
			PlayerList.buttonNodes[i].activeColor = new Color32(255, 255, 255, 255);
			
			PlayerList.buttonNodes[i].RenderCamera = uiTraningPlayerList.uiTraningPlayerList[i].bt_Choose.renderCam;
		}
		
		TraningCapacityList.buttonNodes = new InputJoystickButtonNode[uiTraningCapacityList.uiTraningPlayerTraningList.Length];
		for (int i = 0; i < TraningCapacityList.buttonNodes.Length; i++) {
			ijbn = (Object.Instantiate(temp) as GameObject).GetComponent<InputJoystickButtonNode>(); 
			ijbn.gameObject.transform.parent = PlayerList.transform;
			TraningCapacityList.buttonNodes[i] = ijbn;
			TraningCapacityList.buttonNodes[i].button = uiTraningCapacityList.uiTraningPlayerTraningList[i].bt_Choose;
			
			TraningCapacityList.buttonNodes[i].MainTexture = uiTraningCapacityList.uiTraningPlayerTraningList[i].backgroundForMIRIZO.GetComponent<GUITexture>();
			TraningCapacityList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			TraningCapacityList.buttonNodes[i].normalColor = new Color32(128, 128, 128, 0);
			TraningCapacityList.buttonNodes[i].activeColor = new Color32(255, 255, 255, 255);
			
			TraningCapacityList.buttonNodes[i].RenderCamera = uiTraningCapacityList.uiTraningPlayerTraningList[i].bt_Choose.renderCam;
		}
		
		// Focus starts at startFocusNode, whose list index is registered before the node is shown
		// as focused.
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
	}
	
	
	public void ReCreateCapacity() {
		// The focus position inside the capacity sub-list is read before the old nodes are
		// destroyed, so it can be reapplied to the rebuilt list.
		int index = IJBCL.buttonLists[0].buttonLists[0].currentFocusIndex;
		
		for (int i = 0; i < TraningCapacityList.buttonNodes.Length; i++) {//原有的
			// Destroy takes effect at the end of the frame, so the old node objects still exist
			// while the new ones are built.
			Destroy(TraningCapacityList.buttonNodes[i].gameObject);
		}
		
		Object temp = Resources.Load("UIPrefab/InputJoystickButtonNode");
		InputJoystickButtonNode ijbn;
		TraningCapacityList.buttonNodes = new InputJoystickButtonNode[uiTraningCapacityList.uiTraningPlayerTraningList.Length];//现有的
		for (int i = 0; i < TraningCapacityList.buttonNodes.Length; i++) {
			ijbn = (Object.Instantiate(temp) as GameObject).GetComponent<InputJoystickButtonNode>(); 
			ijbn.gameObject.transform.parent = PlayerList.transform;
			TraningCapacityList.buttonNodes[i] = ijbn;
			TraningCapacityList.buttonNodes[i].button = uiTraningCapacityList.uiTraningPlayerTraningList[i].bt_Choose;
			
			TraningCapacityList.buttonNodes[i].MainTexture = uiTraningCapacityList.uiTraningPlayerTraningList[i].backgroundForMIRIZO.GetComponent<GUITexture>();
			TraningCapacityList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			TraningCapacityList.buttonNodes[i].normalColor = new Color32(128, 128, 128, 0);
			TraningCapacityList.buttonNodes[i].activeColor = new Color32(255, 255, 255, 255);
			
			TraningCapacityList.buttonNodes[i].RenderCamera = uiTraningCapacityList.uiTraningPlayerTraningList[i].bt_Choose.renderCam;
		}
		// With no capacity items, the list is disabled and focus falls back to startFocusNode
		// after any index that pointed into the list is cleared.
		if (TraningCapacityList.buttonNodes.Length <= 0) {
			TraningCapacityList.Enable = false;
			ClearListsNodeIndex ();
			SetCurrentListNodeIndex(startFocusNode);
			SetCurrentButtonFocus(startFocusNode);
		} else {
			TraningCapacityList.Enable = true;
			// Clamp to the last item: for example, focus at 5 with only 3 new items becomes index
			// 2, which is then focused and scrolled into view.
			if (index>=TraningCapacityList.buttonNodes.Length) {
				index = TraningCapacityList.buttonNodes.Length-1;
			}
			SetCurrentListNodeIndex(TraningCapacityList.buttonNodes[index]);
			SetCurrentButtonFocus(TraningCapacityList.buttonNodes[index]);
			SetCapacityCurrentRunMode(TraningCapacityList.buttonNodes[index]);
		}
	}
	
	/// <summary>
	/// Finds the node's position among the capacity nodes and uses the matching UI item's world y.
	/// Items inside the band leave the scroll state unchanged.
	/// </summary>
	private void SetCapacityCurrentRunMode(InputJoystickButtonNode currentNode) {
		int index = -1;
		for (int i = 0; i < TraningCapacityList.buttonNodes.Length; i++) {
			if (TraningCapacityList.buttonNodes[i] == currentNode) {
				index = i;
				break;
			}
		}
		if (index < 0) {
			Debug.LogError("Not find current node!");
			return;	
		}
		
		currentRealTime = Time.realtimeSinceStartup;
		
		float temp1 = uiTraningCapacityList.uiTraningPlayerTraningList[index].transform.position.y;
		if (temp1 < YCapacitySingleMin) {
			currentCapacityMoveState = MoveMode.MoveTop;
			// Raise the list by the shortfall: an item at y = -0.2 with the list at 1.0 gives
			// target 1.2, which puts the item at 0.
			currentCapacityMoveYDes = uiTraningCapacityList.transform.position.y +
												YCapacitySingleMin - temp1;
		} else if (temp1 > YCapacitySingleMax) {
			currentCapacityMoveState = MoveMode.MoveDown;
			// Lower the list by the excess: an item at y = 1.0 with the list at 0.5 gives target
			// 0.5 - 0.173 = 0.327.
			currentCapacityMoveYDes = uiTraningCapacityList.transform.position.y -
												(temp1 - YCapacitySingleMax);
		}
	}
	
	/// <summary>
	/// Same as SetCapacityCurrentRunMode, but for the player list, with its 0..0.875 band and its
	/// own target and state.
	/// </summary>
	private void SetPlayerCurrentRunMode(InputJoystickButtonNode currentNode) {
		int index = -1;
		for (int i = 0; i < PlayerList.buttonNodes.Length; i++) {
			if (PlayerList.buttonNodes[i] == currentNode) {
				index = i;
				break;
			}
		}
		if (index < 0) {
			Debug.LogError("Not find current node!");
			return;	
		}
		
		currentRealTime = Time.realtimeSinceStartup;
		
		float temp1 = uiTraningPlayerList.uiTraningPlayerList[index].transform.position.y;
		if (temp1 < YPlayerSingleMin) {
			currentPlayerMoveState = MoveMode.MoveTop;
			currentMoveYDes = uiTraningPlayerList.transform.position.y +
												YPlayerSingleMin - temp1;
		} else if (temp1 > YPlayerSingleMax) {
			currentPlayerMoveState = MoveMode.MoveDown;
			currentMoveYDes = uiTraningPlayerList.transform.position.y -
												(temp1 - YPlayerSingleMax);
		}
	}
}
