/*
 * Drives joystick navigation on the transfer screen, where two fixed buttons and a scrollable
 * player list can take focus. CreateButtonRelative binds the first two nodes of container 0 to the
 * money-display buttons from UI_Manage, builds one node per player item and focuses
 * startFocusNode. An outside caller then runs MyUpdate each frame to consume the shared joystick
 * flags and advance the scroll. ReCreateCapacity rebuilds the player nodes when the item list
 * changes.
 */
using UnityEngine;

public class UI_Transfer_MIRIZO : MonoBehaviour {
	
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
	public UI_Transfers_PlayersList uiPlayerList;
	public UI_Transfers uiTransfers;
		
	public InputJoystickButtonContainerList PlayerList = null;
	
	/// <summary>
	/// Visible band for player items in world y: outside 0..0.85 the list scrolls.
	/// </summary>
	private float YCapacitySingleMin = 0;
	private float YCapacitySingleMax = 0.85f;
	
	/// <summary>
	/// World units per second of real time.
	/// </summary>
	private float CapacityMoveSpeed = 2.0f;
	private MoveMode currentCapacityMoveState = MoveMode.Stop;
	
	/// <summary>
	/// Scroll target and the real-time stamp of the last scroll step; SetCapacityCurrentRunMode
	/// sets both.
	/// </summary>
	private float currentMoveYDes,currentRealTime;
	
	public void MyUpdate() {
		
		// The direction and A-click flags are cleared after use, so each joystick event acts only
		// once.
		if (InputJoystickPool.currentRockType != RockTypeForUI.Null) {
			ChangeNextFocusButton (InputJoystickPool.currentRockType);
			InputJoystickPool.currentRockType = RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter = false;//取消摇杆锁定
		}
		
		if (InputJoystickPool.ButtonJoystickAClicked) {
			InputJoystickPool.ButtonJoystickAClicked = false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
		}
		
		switch (currentCapacityMoveState) {
		case MoveMode.MoveDown:
			// Moves by speed × real seconds since the last step, then snaps back by any overshoot
			// once the target is reached or passed.
			uiPlayerList.transform.Translate(new Vector3(0,-CapacityMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if (uiPlayerList.transform.position.y <= currentMoveYDes) {
				uiPlayerList.transform.Translate(new Vector3(0,
					currentMoveYDes - uiPlayerList.transform.position.y,0));
				currentCapacityMoveState = MoveMode.Stop;
			}
			break;
		case MoveMode.MoveTop:
			uiPlayerList.transform.Translate(new Vector3(0,CapacityMoveSpeed * 
								(Time.realtimeSinceStartup - currentRealTime),0));
			currentRealTime = Time.realtimeSinceStartup;
			if (uiPlayerList.transform.position.y >= currentMoveYDes) {
				uiPlayerList.transform.Translate(new Vector3(0,
					currentMoveYDes - uiPlayerList.transform.position.y,0));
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
	
	public void ChangeNextFocusButton(RockTypeForUI currentRock) {
		InputJoystickButtonNode curretNode = IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode nextNode = null;
		// Indices and visual states change only when the container finds a neighbour in that
		// direction. The previous node is unfocused before the new one gets focus.
		if (IJBCL.ChangeNextFocusButton(currentRock, curretNode, ref nextNode)) {
			ClearListsNodeIndex ();
			SetCurrentListNodeIndex (nextNode);
			SetPreviousButtonUnfocus(curretNode);
			SetCurrentButtonFocus(nextNode);
			// List 2 is the player list. Focus elsewhere never scrolls.
			if (IJBCL.currentFocusIndex == 2) {
				SetCapacityCurrentRunMode(nextNode);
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
	
	public void CreateButtonRelative() {
		// Queued joystick input is cleared before the nodes are rebuilt.
		InputJoystickPool.ClearInputPool ();
		// The first two nodes of container 0 are rebound to the money-add and point-add buttons.
		// Their textures are assigned only when the button has a main texture; otherwise the node
		// keeps its existing texture.
		IJBCL.buttonLists[0].buttonNodes[0].button = UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd;
		if (UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.MainGUITexture != null) {
			IJBCL.buttonLists[0].buttonNodes[0].MainTexture = UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.MainGUITexture.GetComponent<GUITexture>();
		}
		
		IJBCL.buttonLists[0].buttonNodes[1].button = UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd;
		if (UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.MainGUITexture != null) {
			IJBCL.buttonLists[0].buttonNodes[1].MainTexture = UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.MainGUITexture.GetComponent<GUITexture>();
		}
		
		Object temp = Resources.Load("UIPrefab/InputJoystickButtonNode");
		
		// One prefab node per player item, parented under PlayerList, tinted grey with zero alpha
		// when unfocused and opaque white when focused.
		PlayerList.buttonNodes = new InputJoystickButtonNode[uiPlayerList.uiTransfersPlayersAllItems.Length];
		InputJoystickButtonNode ijbn;
		for (int i = 0; i < PlayerList.buttonNodes.Length; i++) {
			ijbn = (Object.Instantiate(temp) as GameObject).GetComponent<InputJoystickButtonNode>(); 
			ijbn.gameObject.transform.parent = PlayerList.transform;
			PlayerList.buttonNodes[i] = ijbn;
			PlayerList.buttonNodes[i].button = uiPlayerList.uiTransfersPlayersAllItems[i].bt_Choose;
			
			PlayerList.buttonNodes[i].MainTexture = uiPlayerList.uiTransfersPlayersAllItems[i].backgroundForMIRIZO.GetComponent<GUITexture>();
			PlayerList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			PlayerList.buttonNodes[i].normalColor = new Color32(128, 128, 128, 0);
			PlayerList.buttonNodes[i].activeColor = new Color32(255, 255, 255, 255);
			
			PlayerList.buttonNodes[i].RenderCamera = uiPlayerList.uiTransfersPlayersAllItems[i].bt_Choose.renderCam;
		}
		
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
	}
	
	public void ReCreateCapacity() {
		// Destroyed objects disappear at the end of the frame. This method touches neither the
		// focus nor the list's node index, so a caller that needs the focus moved must do it
		// separately.
		for (int i = 0; i < PlayerList.buttonNodes.Length; i++) {//原有的
			Destroy(PlayerList.buttonNodes[i].gameObject);
		}

		Object temp = Resources.Load("UIPrefab/InputJoystickButtonNode");
		PlayerList.buttonNodes = new InputJoystickButtonNode[uiPlayerList.uiTransfersPlayersAllItems.Length];
		InputJoystickButtonNode ijbn;
		for (int i = 0; i < PlayerList.buttonNodes.Length; i++) {
			ijbn = (Object.Instantiate(temp) as GameObject).GetComponent<InputJoystickButtonNode>(); 
			ijbn.gameObject.transform.parent = PlayerList.transform;
			PlayerList.buttonNodes[i] = ijbn;
			PlayerList.buttonNodes[i].button = uiPlayerList.uiTransfersPlayersAllItems[i].bt_Choose;
			
			PlayerList.buttonNodes[i].MainTexture = uiPlayerList.uiTransfersPlayersAllItems[i].backgroundForMIRIZO.GetComponent<GUITexture>();
			PlayerList.buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
			PlayerList.buttonNodes[i].normalColor = new Color32(128, 128, 128, 0);
			PlayerList.buttonNodes[i].activeColor = new Color32(255, 255, 255, 255);
			
			PlayerList.buttonNodes[i].RenderCamera = uiPlayerList.uiTransfersPlayersAllItems[i].bt_Choose.renderCam;
		}
	}
	
	/// <summary>
	/// Looks up the node among the player nodes and logs an error if it is missing. Otherwise, an
	/// item above 0.85 or below 0 sets a target that brings it just to the band edge. For example,
	/// an item at y = 1.05 with the list at 0.3 gives target 0.3 - 0.2 = 0.1, moving down.
	/// </summary>
	private void SetCapacityCurrentRunMode(InputJoystickButtonNode currentNode) {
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
		
		float temp1 = uiPlayerList.uiTransfersPlayersAllItems[index].transform.position.y;
		if (temp1 < YCapacitySingleMin) {
			currentCapacityMoveState = MoveMode.MoveTop;
			currentMoveYDes = uiPlayerList.transform.position.y +
												YCapacitySingleMin - temp1;
		} else if (temp1 > YCapacitySingleMax) {
			currentCapacityMoveState = MoveMode.MoveDown;
			currentMoveYDes = uiPlayerList.transform.position.y -
												(temp1 - YCapacitySingleMax);
		}
	}
}
