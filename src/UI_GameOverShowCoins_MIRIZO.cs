/*
 * Drives joystick focus for one screen's buttons. MyUpdate reads the static InputJoystickPool: a
 * pending stick direction moves focus through IJBCL, and a set A flag marks the focused node
 * pressed. Each flag is reset once handled, so every input acts once. Because the pool is static,
 * whichever controller reads it first consumes the input. CreateButtonRelative should run when the
 * screen opens, so startFocusNode holds both the list index and the focus state before navigation
 * starts.
 */
using UnityEngine;

public class UI_GameOverShowCoins_MIRIZO : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startFocusNode;

    /// <summary>
    /// This is not Unity's Update, so the engine does not call it by itself; it acts only when
    /// invoked.
    /// </summary>
    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            // Resetting to Null and clearing HasArriveCenter keeps the same stick push from moving
            // focus again on the next call.
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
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
        // When IJBCL returns false, nothing changes and focus stays on currentNode.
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
        InputJoystickPool.ClearInputPool();
        SetCurrentListNodeIndex(startFocusNode);
        SetCurrentButtonFocus(startFocusNode);
    }

}
