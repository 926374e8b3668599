/*
 * Joystick navigation for a scrolling fixture grid of 31 items. CreateButtonRelative builds one
 * focus node per item in FixtureLists, with item i placed in list i%4, while MyUpdate consumes
 * pooled tilts and A clicks through IJBCL. When a focus move leaves IJBCL's focus index at 0,
 * SetCurrentRunMode may start a scroll of uiFixtureItemList. MyUpdate then advances that scroll
 * each frame toward currentMoveYDes at MoveSpeed units per real second.
 */
using UnityEngine;

public class UI_Fixture_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	public UI_FixtureItemList uiFixtureItemList;
	/// <summary>
	/// Holds the generated item nodes, separate from IJBCL, which supplies the focused node and the
	/// moves.
	/// </summary>
	public InputJoystickButtonContainerList FixtureLists;
	
	/// <summary>
	/// Scroll clamp and band. YAllMin and YSingleMax have no assignment in this class and stay 0,
	/// so targets lie between 0 and 2.763, and an item above y 0 triggers a downward scroll.
	/// </summary>
	private float YAllMax = 2.763f;    
	private float YAllMin;    
	private float YSingleMax;
	private float YSingleMin = -0.528f; 
	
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
				// At speed 2, a frame 0.05 real seconds after the last step moves the list by 0.1.
				// The next line restarts the interval.
				uiFixtureItemList.transform.Translate(new Vector3(0,-MoveSpeed*(Time.realtimeSinceStartup - currentRealTime),0));
				currentRealTime = Time.realtimeSinceStartup;
				if(uiFixtureItemList.transform.position.y <= currentMoveYDes) {
					uiFixtureItemList.transform.Translate(new Vector3(0,
						currentMoveYDes - uiFixtureItemList.transform.position.y,0));
					currentMoveState = MoveMode.Stop;
				}
				break;
			case MoveMode.MoveTop:
				uiFixtureItemList.transform.Translate(new Vector3(0,
						MoveSpeed*(Time.realtimeSinceStartup - currentRealTime),0));
				currentRealTime = Time.realtimeSinceStartup;
				// An overshoot is corrected by translating the difference back, so the list ends
				// exactly at the target.
				if(uiFixtureItemList.transform.position.y >= currentMoveYDes) {
					uiFixtureItemList.transform.Translate(new Vector3(0,
						currentMoveYDes - uiFixtureItemList.transform.position.y,0));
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
			if(IJBCL.currentFocusIndex == 0){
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
	

		
	public void CreateButtonRelative() {
		
		InputJoystickPool.ClearInputPool();
		
		Object tempInputJoystickButtonNode = Resources.Load("UIPrefab/InputJoystickButtonNode");
		InputJoystickButtonNode tempBN;
		// Lists 0 to 2 get eight slots and list 3 gets seven, which exactly fits the 31 items
		// placed round-robin. Items 3, 7, ... 27 fill list 3's slots 0 to 6, and item 30 takes
		// list 2, slot 7.
		for(int i=0;i<3;i++){
			FixtureLists.buttonLists[i].buttonNodes = new InputJoystickButtonNode[8];
		}
		FixtureLists.buttonLists[3].buttonNodes = new InputJoystickButtonNode[7];
		for(int i=0;i<31;i++) {
			tempBN = ((GameObject)GameObject.Instantiate(tempInputJoystickButtonNode)).GetComponent<InputJoystickButtonNode>();
			tempBN.gameObject.transform.parent = FixtureLists.buttonLists[i%4].transform;
			FixtureLists.buttonLists[i%4].buttonNodes[i/4] = tempBN;
			// Only the texture and colours are assigned here. Normal and active share RGB 128 and
			// differ only in alpha, 50 against 188.
			FixtureLists.buttonLists[i%4].buttonNodes[i/4].MainTexture = uiFixtureItemList.uiFixtureItemList[i].mainChildTexture.guiTexture;
			FixtureLists.buttonLists[i%4].buttonNodes[i/4].focusedAniType = BeFocusedAniType.ChangeColor;
			FixtureLists.buttonLists[i%4].buttonNodes[i/4].normalColor = new Color32((byte)128,(byte)128,(byte)128,(byte)50);
			FixtureLists.buttonLists[i%4].buttonNodes[i/4].activeColor = new Color32((byte)128,(byte)128,(byte)128,(byte)188);
		}
		
		SetCurrentListNodeIndex(startFocusNode);

		SetCurrentButtonFocus(startFocusNode);
	}
	
	
	/// <summary>
	/// Uses the same i%4, i/4 mapping as CreateButtonRelative. A node that matches none of the 31
	/// logs an error and starts no scroll.
	/// </summary>
	private void SetCurrentRunMode(InputJoystickButtonNode currentNode) {
		int tempIndex = -1;
		for(int i =0 ;i< 31;i++) {
			if(FixtureLists.buttonLists[i%4].buttonNodes[i/4] == currentNode) {
				tempIndex = i;
				break;
			}
		}
		if(tempIndex < 0){
			Debug.LogError("Not find current node!");
			return;
		}
		

		currentRealTime = Time.realtimeSinceStartup;
		float tempY = uiFixtureItemList.uiFixtureItemList[tempIndex].transform.position.y;
		// Example: with the list at 0.5 and the item at -1.0, below -0.528, the target is 0.5 -
		// 0.528 + 1.0 = 0.972. With the list already at 2.763, the same sum is clamped to 2.763,
		// so MyUpdate's first step overshoots and snaps straight back, leaving the list where it
		// was.
		if(tempY < YSingleMin) {
			currentMoveState = MoveMode.MoveTop;
			currentMoveYDes = Mathf.Clamp(uiFixtureItemList.transform.position.y + YSingleMin - tempY,
				YAllMin, YAllMax);
		}
		else if(tempY > YSingleMax) {
			currentMoveState = MoveMode.MoveDown;
			currentMoveYDes = Mathf.Clamp(uiFixtureItemList.transform.position.y - (tempY - YSingleMax),
				YAllMin, YAllMax);
		}
	}
	
}
