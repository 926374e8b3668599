/*
 * Handles joystick navigation for the help screen's buttons in IJBCL. MyUpdate consumes the static
 * InputJoystickPool: a pending stick direction moves focus, and an A click sets the focused node
 * to PressState. Each flag is reset after use. The pool is shared by every controller, so the
 * first one to read it takes the input. CreateButtonRelative clears leftover input and places
 * startFocusNode in both the index and the focus state.
 */
using UnityEngine;

public class UI_Help_MIRIZO : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startFocusNode;

    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
            // Clearing the direction and HasArriveCenter stops one push from moving focus more
            // than one step.
            InputJoystickPool.HasArriveCenter = false;
        }

        if (InputJoystickPool.ButtonJoystickAClicked)
        {
            InputJoystickPool.ButtonJoystickAClicked = false;
            SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
        }
    }

    public void SetGameobjectActive(bool active)
    {
        this.gameObject.SetActiveRecursively(active);
    }

    public void ChangeNextFocusButton(RockTypeForUI currentRock)
    {
        InputJoystickButtonNode currentNode = IJBCL.GetCurrentFocusButtonNode();
        InputJoystickButtonNode nextNode = null;
        // The stored index moves to nextNode before the old node goes normal and the new one gets
        // focus; a false result changes nothing.
        if (IJBCL.ChangeNextFocusButton(currentRock, currentNode, ref nextNode))
        {
            ClearListsNodeIndex();
            SetCurrentListNodeIndex(nextNode);

            SetPreviousButtonUnfocus(currentNode);
            SetCurrentButtonFocus(nextNode);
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

    public void SetCurrentButtonPressed(InputJoystickButtonNode curretNode)
    {
        curretNode.SetCurrentButtonState(InputJoystickButtonState.PressState);
    }

    public void ClearListsNodeIndex()
    {
        IJBCL.ClearListNodeIndex();
    }

    public void SetCurrentListNodeIndex(InputJoystickButtonNode curretNode)
    {
        IJBCL.SetCurrentListNodeIndex(curretNode);
    }

    public void CreateButtonRelative()
    {
        // Leftover pool input is cleared before focus is set, so the screen opens on
        // startFocusNode.
        InputJoystickPool.ClearInputPool();
        SetCurrentListNodeIndex(startFocusNode);
        SetCurrentButtonFocus(startFocusNode);
    }

}
