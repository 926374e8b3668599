/*
 * Joystick navigation for a scrolling grid of 32 items. CreateButtonRelative builds one focus node
 * per item across eight lists of four and parks the list at its top position, and MyUpdate
 * consumes pooled tilts and A clicks. A focus move within those eight lists may call
 * SetCurrentRunMode, which picks a target height and a direction. MyUpdate then follows that
 * target each frame, sliding uiChooseClubOrCountryAllList until it reaches currentMoveYDes.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryAll_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	public UI_ChooseClubOrCountryAllList uiChooseClubOrCountryAllList;
	
	/// <summary>
	/// Upper clamp for the list's y, and also its starting height. YAllMin and YSingleMax have no
	/// assignment in this class, so they keep the float default 0.
	/// </summary>
	private float YAllMax = 2.756f;    
	private float YAllMin;    
	private float YSingleMax;
	/// <summary>
	/// A focused item below YSingleMin or above YSingleMax makes SetCurrentRunMode scroll the list
	/// to bring that item back into the band.
	/// </summary>
	private float YSingleMin = -0.53f; 
	
	private float currentMoveYDes;
	private float currentRealTime;
	private float MoveSpeed = 2;
	
	private MoveMode currentMoveState = MoveMode.Stop;
	
	public void MyUpdate() {
		if(InputJoystickPool.currentRockType != RockTypeForUI.Null) {
			ChangeNextFocusButton(InputJoystickPool.currentRockType);
			InputJoystickPool.currentRockType = RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter = false;
		}
		if(InputJoystickPool.ButtonJoystickAClicked) {
			InputJoystickPool.ButtonJoystickAClicked = false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
		}
		switch(currentMoveState)
		{
			case MoveMode.MoveDown:
				// The step scales with the real time since the last step, so at MoveSpeed 2 a 0.05
				// s frame moves the list by 0.1. realtimeSinceStartup is not affected by
				// Time.timeScale.
				uiChooseClubOrCountryAllList.transform.Translate(new Vector3(0,-MoveSpeed*(Time.realtimeSinceStartup - currentRealTime),0));
				currentRealTime = Time.realtimeSinceStartup;
				// On overshoot the list is translated back by the difference, so it stops exactly
				// at currentMoveYDes.
				if(uiChooseClubOrCountryAllList.transform.position.y <= currentMoveYDes) {
					uiChooseClubOrCountryAllList.transform.Translate(new Vector3(0,
						currentMoveYDes - uiChooseClubOrCountryAllList.transform.position.y,0));
					currentMoveState = MoveMode.Stop;
				}
				break;
			case MoveMode.MoveTop:
				uiChooseClubOrCountryAllList.transform.Translate(new Vector3(0,
					MoveSpeed*(Time.realtimeSinceStartup - currentRealTime),0));
				currentRealTime = Time.realtimeSinceStartup;
				if(uiChooseClubOrCountryAllList.transform.position.y >= currentMoveYDes) {
					uiChooseClubOrCountryAllList.transform.Translate(new Vector3(0,
						currentMoveYDes - uiChooseClubOrCountryAllList.transform.position.y,0));
					currentMoveState = MoveMode.Stop;
				}
				break;
			case MoveMode.Stop:
				break;
		}
	}
	public void SetGameobjectActive(bool active) {
		gameObject.SetActiveRecursively(active);
	}
	
	public void ChangeNextFocusButton(RockTypeForUI currentRock ) {
		InputJoystickButtonNode beforeNode = IJBCL.GetCurrentFocusButtonNode();
	    InputJoystickButtonNode afterNode = null;
	    if(IJBCL.ChangeNextFocusButton(currentRock,beforeNode,ref afterNode)){
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(afterNode);
			SetPreviousButtonUnfocus(beforeNode);					
			SetCurrentButtonFocus(afterNode);
			// Scrolling is considered only for focus index 0 to 7, the same range as the eight
			// lists that CreateButtonRelative fills.
			if(IJBCL.currentFocusIndex <= 7 && IJBCL.currentFocusIndex >= 0){
				SetCurrentRunMode(afterNode);
			}	
		}
	}
	
	public void SetCurrentButtonFocus (InputJoystickButtonNode curretNode) {
	    curretNode.SetCurrentButtonState(InputJoystickButtonState.FocusState);
	}
	
	public void SetPreviousButtonUnfocus(InputJoystickButtonNode curretNode) {
	    curretNode.SetCurrentButtonState(InputJoystickButtonState.NormalState);
	}
	
	public void SetCurrentButtonPressed (InputJoystickButtonNode curretNode) {
		curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
	}
		
	public void ClearListsNodeIndex() {
		IJBCL.ClearListNodeIndex();
	}
	
	public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode) {
		IJBCL.SetCurrentListNodeIndex(curretNode);
	}
	
	public void CreateButtonRelative(){
		InputJoystickPool.ClearInputPool();
		Object tempInputJoystickButtonNode = Resources.Load("UIPrefab/InputJoystickButtonNode");
		InputJoystickButtonNode tempBN;
		// Needs at least eight buttonLists. Each gets a fresh four-slot array, which replaces any
		// nodes assigned before.
		for(int i=0;i<8;i++){
			IJBCL.buttonLists[i].buttonNodes = new InputJoystickButtonNode[4];
		}
		
		for(int i=0;i<32;i++) {
			tempBN = ((GameObject)GameObject.Instantiate(tempInputJoystickButtonNode)).GetComponent<InputJoystickButtonNode>();
			// Item i goes to list i/4, slot i%4, so item 13 lands in list 3, slot 1. The item list
			// needs at least 32 entries.
			tempBN.gameObject.transform.parent = IJBCL.buttonLists[i/4].transform;
			IJBCL.buttonLists[i/4].buttonNodes[i%4] = tempBN;
			IJBCL.buttonLists[i/4].buttonNodes[i%4].button = uiChooseClubOrCountryAllList.uiChooseClubOrCountryAllItemList[i].bt_Choose;
			IJBCL.buttonLists[i/4].buttonNodes[i%4].MainTexture = uiChooseClubOrCountryAllList.uiChooseClubOrCountryAllItemList[i].objectBackGround.guiTexture;
			IJBCL.buttonLists[i/4].buttonNodes[i%4].focusedAniType = BeFocusedAniType.ChangeColor;
			IJBCL.buttonLists[i/4].buttonNodes[i%4].normalColor = new Color32(128,128,128,128);
			IJBCL.buttonLists[i/4].buttonNodes[i%4].activeColor = new Color32(64,64,64,128);
			IJBCL.buttonLists[i/4].buttonNodes[i%4].RenderCamera = uiChooseClubOrCountryAllList.uiChooseClubOrCountryAllItemList[i].bt_Choose.renderCam;
		}
		
		SetCurrentListNodeIndex(startFocusNode);

		SetCurrentButtonFocus(startFocusNode);
		
		uiChooseClubOrCountryAllList.transform.position = new Vector3(uiChooseClubOrCountryAllList.transform.position.x,
			YAllMax,uiChooseClubOrCountryAllList.transform.position.z);

	}
	
	/// <summary>
	/// Finds the node's item index using the same i/4, i%4 mapping as CreateButtonRelative. A node
	/// outside the 32 logs an error and leaves the scroll state unchanged.
	/// </summary>
	private void SetCurrentRunMode(InputJoystickButtonNode currentNode) {
		int tempIndex = -1;
		for(int i=0;i<32;i++){
			if(IJBCL.buttonLists[i/4].buttonNodes[i%4] == currentNode){
				tempIndex = i;
				break;
			}
		}
		if(tempIndex < 0){
			Debug.LogError("Not find current node!");
			return;
		}
		
		// Restarting the clock makes the first MyUpdate step measure from the start of this move.
		currentRealTime = Time.realtimeSinceStartup;
		float tempY = uiChooseClubOrCountryAllList.uiChooseClubOrCountryAllItemList[tempIndex].transform.position.y;
		// Example: with the list at 1.0 and the item at -1.0, below -0.53, the target is 1.0 -
		// 0.53 + 1.0 = 1.47, which lifts the item to -0.53. An item inside the band starts no
		// move.
		if(tempY < YSingleMin) {
			currentMoveState = MoveMode.MoveTop;
			currentMoveYDes = Mathf.Clamp(uiChooseClubOrCountryAllList.transform.position.y + YSingleMin - tempY,
				YAllMin, YAllMax);
		}
		else if(tempY > YSingleMax) {
			currentMoveState = MoveMode.MoveDown;
			currentMoveYDes = Mathf.Clamp(uiChooseClubOrCountryAllList.transform.position.y - (tempY - YSingleMax),
				YAllMin, YAllMax);
		}
	}
	
}
