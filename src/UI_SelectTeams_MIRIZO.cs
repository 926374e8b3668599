/*
 * Handles joystick focus and presses for one container tree with no screen-specific logic.
 * MyUpdate consumes the direction and A-button flags from InputJoystickPool, moves focus through
 * IJBCL, and gives the focused node its pressed look on A. CreateButtonRelative must run first so
 * that the pool is cleared and startFocusNode holds the initial focus.
 */
using UnityEngine;

public class UI_SelectTeams_MIRIZO : MonoBehaviour {
	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
	public void MyUpdate(){
		if(InputJoystickPool.currentRockType!=RockTypeForUI.Null){
			ChangeNextFocusButton(InputJoystickPool.currentRockType);
			InputJoystickPool.currentRockType = RockTypeForUI.Null;
			InputJoystickPool.HasArriveCenter = false;
		}
		
		if(InputJoystickPool.ButtonJoystickAClicked){
			InputJoystickPool.ButtonJoystickAClicked = false;
			SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
		}
	}
	
	public void CreateButtonRelative(){
		
		InputJoystickPool.ClearInputPool();	
			
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
	}
	
	public void SetGameobjectActive(bool active){
		gameObject.SetActiveRecursively(active);
	}
	
	public void ChangeNextFocusButton( RockTypeForUI currentRock)
	{
		InputJoystickButtonNode curNode = IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode nextNode = null;
		// The focus indices are rewritten and the two nodes' looks swapped only when IJBCL reports
		// a move.
		if(IJBCL.ChangeNextFocusButton(currentRock,curNode,ref nextNode)){
			ClearListsNodeIndex();
			SetCurrentListNodeIndex(nextNode);
			SetPreviousButtonUnfocus(curNode);
			SetCurrentButtonFocus(nextNode);
		}
	}
	
	public void SetCurrentButtonFocus(InputJoystickButtonNode curretNode){
		curretNode.SetCurrentButtonState(InputJoystickButtonState.FocusState);
	}

	public void SetPreviousButtonUnfocus(InputJoystickButtonNode curretNode){
		curretNode.SetCurrentButtonState(InputJoystickButtonState.NormalState);
	}
	
	public void SetCurrentButtonPressed(InputJoystickButtonNode curretNode){
		curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
	}
	
	public void ClearListsNodeIndex()
	{
		IJBCL.ClearListNodeIndex();
	}
	
	public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode){
		IJBCL.SetCurrentListNodeIndex(curretNode);
	}	
}
