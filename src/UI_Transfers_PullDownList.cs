/*
 * Shows a panel of six rating buttons and remembers which side it was opened for. Update polls
 * each button while enabled and clears its click flag, and Show re-enables the buttons every time
 * it opens.
 */
using UnityEngine;

/// <summary>
/// 不需要了
/// </summary>
public class UI_Transfers_PullDownList : MonoBehaviour
{
    public WitchSide witchSide;
    public MyButton[] bt_Ratings = new MyButton[6]; //全部,A,B,C,D,E
    private bool bt_Enable = true;

    //按钮点击后结果
    void Update()
    {
        if (bt_Enable == false)
            return;
        for (int i = 0; i < bt_Ratings.Length; i++)
        {
            if (bt_Ratings[i].isClick == true)
            {
                //rating range {all,a,b,c,d,e}
                bt_Ratings[i].isClick = false;
            }
        }
    }

    public void Show(UI_Transfers uiTransfers, WitchSide _whichSide)
    {
        witchSide = _whichSide;
        gameObject.SetActiveRecursively(true);        
        EnableButtons();
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Reports the root object's own active flag, which Show and Hide set together with all
    /// children.
    /// </summary>
    public bool IsShowing()
    {
        return gameObject.active;
    }

    public void DisableButtons()
    {
        bt_Enable = false;
        for (int i = 0; i < bt_Ratings.Length; i++)
        {
            bt_Ratings[i].buttonState = ButtonState.Disable;
        }
    }

    public void EnableButtons()
    {
        bt_Enable = true;
        for (int i = 0; i < bt_Ratings.Length; i++)
        {
            bt_Ratings[i].buttonState = ButtonState.Normal;
        }
    }
}
