/*
 * Joystick navigation for an exit prompt with two layouts. ShowingSmallScreen enables exactly one
 * of the first two button lists and focuses that layout's start node. MyUpdate turns pooled tilts
 * into focus moves and A clicks into a press on the focused node. CreateButtonRelative only clears
 * the pool, so initial focus comes from ShowingSmallScreen, not from it.
 */
using UnityEngine;

public class UI_ExitGame_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	/// <summary>
	/// Start node for the layout used when ShowingSmallScreen gets false; startFocusNode serves the
	/// true case.
	/// </summary>
	public InputJoystickButtonNode startNotFocusNode;
	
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
			// Unfocusing first means a move that returns the same node leaves it focused.
			SetPreviousButtonUnfocus(beforeNode);					
			SetCurrentButtonFocus(afterNode);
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
	}
	
	public void ShowingSmallScreen(bool isShowingSmallScreen){
		if (isShowingSmallScreen == true) {
			// Only list 0 is enabled for the small screen and only list 1 otherwise. The node
			// index is cleared before the start node is set.
			IJBCL.buttonLists[0].Enable = true;
			IJBCL.buttonLists[1].Enable = false;

			ClearListsNodeIndex();
			SetCurrentListNodeIndex(startFocusNode);
			SetCurrentButtonFocus(startFocusNode);
		} else {
			IJBCL.buttonLists[0].Enable = false;
			IJBCL.buttonLists[1].Enable = true;

			ClearListsNodeIndex();
			SetCurrentListNodeIndex(startNotFocusNode);
			SetCurrentButtonFocus(startNotFocusNode);
		}
	}
}
