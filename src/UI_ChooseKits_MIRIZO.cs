/*
 * Lets a joystick move focus across this screen's buttons in IJBCL and press the focused one with
 * A, using flags shared through the static InputJoystickPool. CreateButtonRelative sets the start
 * state: it clears the pool and focuses startFocusNode. After that, MyUpdate is called by an owner
 * each frame, because Unity does not invoke it.
 */
using UnityEngine;

public class UI_ChooseKits_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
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
	
	public void CreateButtonRelative() {
		// Stale pool input is dropped before focus is set, so nothing queued earlier moves focus
		// off startFocusNode.
		InputJoystickPool.ClearInputPool();
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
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
			// Unfocus comes before focus, so a move that returns the same node still leaves it
			// focused.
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
	
}
