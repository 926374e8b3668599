/*
 * Handles joystick navigation for one screen's buttons through IJBCL, driven by flags in the
 * static InputJoystickPool. MyUpdate consumes a stick direction by moving focus, and consumes an A
 * click by setting the focused node to PressState. It clears each flag after use so one input has
 * one effect. CreateButtonRelative drops stale input and puts startFocusNode in both the list
 * index and the focus state.
 */
using UnityEngine;

public class UI_GameOver_MIRIZO : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startFocusNode;

    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            // The direction is cleared only after ChangeNextFocusButton runs, so the move uses the
            // value read above before it is discarded.
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
            InputJoystickPool.HasArriveCenter = false;
        }

        if (InputJoystickPool.ButtonJoystickAClicked)
        {
            // The flag is cleared before pressing, so one A click sets PressState once rather than
            // on every call.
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
        // On success, the stored index is cleared and moved to nextNode first; then the old node
        // returns to NormalState and the new one gets FocusState.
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
        // Clearing the pool first stops input left over from before this screen opened from moving
        // focus off startFocusNode.
        InputJoystickPool.ClearInputPool();
        SetCurrentListNodeIndex(startFocusNode);
        SetCurrentButtonFocus(startFocusNode);
    }

}
