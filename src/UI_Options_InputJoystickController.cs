/*
 * Handles joystick focus and presses for one container tree. MyUpdate consumes the direction and
 * A-button flags from InputJoystickPool and forwards them to IJBCL. CreateButtonRelative clears
 * the pool, focuses startFocusNode and, when the caller is UI_GamePase, disables containers 0, 1,
 * 5 and 6. A press only gives the focused node its pressed look.
 */
using UnityEngine;

public class UI_Options_InputJoystickController : MonoBehaviour {

	public InputJoystickButtonContainerList IJBCL;
	public InputJoystickButtonNode startFocusNode;
	
	public void MyUpdate(){
		// Each direction flag is reset after use, so one joystick move changes focus at most once.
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
	
	public void SetGameobjectActive(bool active){
		gameObject.SetActiveRecursively(active);
	}
	
	public void ChangeNextFocusButton( RockTypeForUI currentRock)
	{
		InputJoystickButtonNode curNode = IJBCL.GetCurrentFocusButtonNode();
		InputJoystickButtonNode nextNode = null;
		// The old node is unfocused and the new one focused only when IJBCL reports a move.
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
	
	public void CreateButtonRelative(UI_Options uiOptions, WhichCallMe whichCallMe){
		
		InputJoystickPool.ClearInputPool();
				
		SetCurrentListNodeIndex(startFocusNode);
		SetCurrentButtonFocus(startFocusNode);
		
		// Any caller value other than UI_GamePase leaves every container enabled.
		switch(whichCallMe)
		{
		case WhichCallMe.UI_GamePase:
			IJBCL.buttonLists[0].Enable = false;
			IJBCL.buttonLists[1].Enable = false;
			IJBCL.buttonLists[5].Enable = false;
			IJBCL.buttonLists[6].Enable = false;
			break;
		case WhichCallMe.UI_MainMenu:
			break;
		}
	}
}
