/*
 * Runs joystick navigation for the in-game window. MyUpdate reads and resets the static
 * InputJoystickPool flags, so each stick push moves focus once and each A click presses the
 * focused node. CreateButtonRelative rebuilds focus from scratch: all nodes go normal and the list
 * indices are cleared, then one of two start nodes is chosen. The first two entries of
 * IJBCL.buttonLists are then switched in opposite ways depending on ShowMiddle.
 */
using UnityEngine;

public class UI_GameWindow_InputJoystickController : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startFocusNodeMiddle;
    public InputJoystickButtonNode startFocusNodeLeft;

    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
            InputJoystickPool.HasArriveCenter = false;
        }

        if (InputJoystickPool.ButtonJoystickAClicked)
        {
            // Clearing the flag before pressing means one A click gives one PressState.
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
        // On false, focus stays where it is; on true, the index moves to nextNode before the two
        // button states are swapped.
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

    public void CreateButtonRelative(bool ShowMiddle)
    {
        //如果是選Snowman ShowMiddle為"true"，重置按鈕表中的按鈕
        InputJoystickPool.ClearInputPool();
        // Node states and list indices are reset before a start node is set, so the new focus is
        // applied to a reset state rather than alongside the previous one.
        IJBCL.SetAllNodesNormal();
        ClearListsNodeIndex();

        if (ShowMiddle)
        {
            SetCurrentListNodeIndex(startFocusNodeMiddle);
            SetCurrentButtonFocus(startFocusNodeMiddle);

            // buttonLists must hold at least two lists. With ShowMiddle true, list 0 receives true
            // and list 1 false; the else branch swaps the two arguments.
            IJBCL.buttonLists[0].DisEnableListNode(true);
            IJBCL.buttonLists[1].DisEnableListNode(false);
        }
        else
        {
            SetCurrentListNodeIndex(startFocusNodeLeft);
            SetCurrentButtonFocus(startFocusNodeLeft);

            IJBCL.buttonLists[0].DisEnableListNode(false);
            IJBCL.buttonLists[1].DisEnableListNode(true);
        }
    }
}
