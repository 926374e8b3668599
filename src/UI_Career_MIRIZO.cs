/*
 * Drives joystick navigation for one menu: tilts read from the static InputJoystickPool move focus
 * between the buttons held by IJBCL, and an A click sets the focused button to its pressed state.
 * CreateButtonRelative clears stale pool input and focuses startFocusNode, so it runs before
 * MyUpdate. Unity does not call a method named MyUpdate by itself, so an owner has to call it each
 * frame.
 */
using UnityEngine;

public class UI_Career_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
	public void MyUpdate() {
		// Each tilt is handled once: resetting the type to Null and HasArriveCenter to false keeps
		// the same push from moving focus again on the next frame.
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
	    if(IJBCL.ChangeNextFocusButton(currentRock,beforeNode,ref afterNode)) {
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(afterNode);
			// Unfocus runs before focus so that, if the container hands back the same node, that
			// node ends up focused.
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
		
		SetCurrentListNodeIndex(startFocusNode);

		SetCurrentButtonFocus(startFocusNode);		
	}
}
