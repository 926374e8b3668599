/*
 * Runs joystick focus for a screen with two alternative layouts, normalList and halfList, and
 * enables one of them at a time. MyUpdate consumes the static InputJoystickPool flags: a stick
 * direction moves focus through IJBCL, and an A click presses the focused node. Each flag is reset
 * after handling. CreateButtonRelative returns the previously focused node to normal, drops stale
 * input and picks a layout. That layout's start node then receives the list index and the focus
 * state that later navigation reads.
 */
using UnityEngine;

public class UI_GamePause_MIRIZO : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startNormalFocusNode;
    public InputJoystickButtonNode startHalfFocusNode;
    public InputJoystickButtonContainerList normalList;
    public InputJoystickButtonContainerList halfList;

    void Start()
    {

    }

    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
            // Resetting the direction and HasArriveCenter makes one stick push move focus exactly
            // one step.
            InputJoystickPool.HasArriveCenter = false;
        }

        if (InputJoystickPool.ButtonJoystickAClicked)
        {
            InputJoystickPool.ButtonJoystickAClicked = false;
            SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
        }
    }

    public void CreateButtonRelative(bool isShowingHalf)
    {
        InputJoystickButtonNode currentNode = IJBCL.GetCurrentFocusButtonNode();
        // The null check covers the case where IJBCL reports no focused node; otherwise the old
        // button is set normal so it does not stay highlighted after the layout changes.
        if (currentNode != null)
        {
            currentNode.SetNormal();
        }
        // Stale input is dropped before the layout is chosen, so nothing queued earlier acts on
        // the new start node.
        InputJoystickPool.ClearInputPool();
        SetCurrentShowing(isShowingHalf);
    }

    public void SetGameobjectActive(bool active)
    {
        this.gameObject.SetActiveRecursively(active);
    }

    public void ChangeNextFocusButton(RockTypeForUI currentRock)
    {
        InputJoystickButtonNode currentNode = IJBCL.GetCurrentFocusButtonNode();
        InputJoystickButtonNode nextNode = null;
        // When IJBCL returns false, neither the index nor any button state changes.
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

    /// <summary>
    /// Example: isShowingHalf true disables normalList, enables halfList and focuses
    /// startHalfFocusNode; false does the reverse with startNormalFocusNode.
    /// </summary>
    public void SetCurrentShowing(bool isShowingHalf)
    {
        if (isShowingHalf)
        {
            normalList.Enable = false;
            halfList.Enable = true;

            SetCurrentListNodeIndex(startHalfFocusNode);
            SetCurrentButtonFocus(startHalfFocusNode);
        }
        else
        {
            normalList.Enable = true;
            halfList.Enable = false;

            SetCurrentListNodeIndex(startNormalFocusNode);
            SetCurrentButtonFocus(startNormalFocusNode);
        }
    }
}
