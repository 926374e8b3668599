/*
 * Handles joystick focus on the main menu through IJBCL and the static InputJoystickPool. MyUpdate
 * turns one pending stick direction into one focus move and an A click into PressState, resetting
 * the flags afterwards. CreateButtonRelative clears stale input and starts focus on
 * startFocusNode. SetLimtiedTimeBuyEnable switches bt_LimitedTimeBuy on or off. If that button
 * currently holds focus, it also points the list index back to startFocusNode.
 */
using UnityEngine;

public class UI_MainMenu_InputJoystickController : MonoBehaviour
{
    public InputJoystickButtonContainerList IJBCL;
    public InputJoystickButtonNode startFocusNode;
    public InputJoystickButtonNode bt_LimitedTimeBuy;

    void Start()
    {

    }

    public void MyUpdate()
    {
        if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
        {
            ChangeNextFocusButton(InputJoystickPool.currentRockType);
            InputJoystickPool.currentRockType = RockTypeForUI.Null;
            // Resetting the direction and HasArriveCenter keeps one push from stepping focus
            // twice.
            InputJoystickPool.HasArriveCenter = false;
        }

        if (InputJoystickPool.ButtonJoystickAClicked)
        {
            // Clearing first means one click gives one PressState on the focused node.
            InputJoystickPool.ButtonJoystickAClicked = false;
            SetCurrentButtonPressed(IJBCL.GetCurrentFocusButtonNode());
        }
    }

    public void CreateButtonRelative(UI_MainMenu _uiMainMenu)
    {
        InputJoystickPool.ClearInputPool();
        SetCurrentListNodeIndex(startFocusNode);
        SetCurrentButtonFocus(startFocusNode);
    }

    public void SetGameobjectActive(bool active)
    {
        this.gameObject.SetActiveRecursively(active);
    }

    public void SetLimtiedTimeBuyEnable(bool enable)
    {
        // The enable state changes first; the focus check below runs for both true and false.
        bt_LimitedTimeBuy.SetButtonEnable(enable);

        //如果在MainWindow底下的按鈕焦點為LimtiedTimeBuy, 當按鍵顯示最優惠商品時將焦點固定至startFocusNode。
        InputJoystickButtonNode currentNode = IJBCL.GetCurrentFocusButtonNode();
        // Reference comparison: the index is moved only when the node IJBCL reports is this exact
        // button object.
        if (currentNode == bt_LimitedTimeBuy)
        {
            // Only the list index moves here; no button's FocusState or NormalState is changed by
            // this method.
            SetCurrentListNodeIndex(startFocusNode);
        }
    }


    public void ChangeNextFocusButton(RockTypeForUI currentRock)
    {
        InputJoystickButtonNode currentNode = IJBCL.GetCurrentFocusButtonNode();
        InputJoystickButtonNode nextNode = null;
        // A false result leaves focus and index as they were.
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
}
