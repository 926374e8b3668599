/*
 * Draws a grid of sixteen selectable position buttons. Each item switches between a highlighted
 * look with dark text and a plain look with light text. While input is enabled, the list polls
 * every item's button once per frame, clears its click flag and passes the index to
 * ButtonIsClicked. DisableButtons and EnableButtons switch that polling and the buttons' visual
 * state together.
 */
using UnityEngine;

public class UI_Transfers_PositionItem : MonoBehaviour
{
    public MyButton bt_choosed;
    public GameObject guiChoosed;
    public GameObject guiWhiteWord;
    public GameObject guiBlackWord;

    public void Show(bool choosed)
    {
        // The whole item is activated first so the children below can then be set one by one;
        // either branch leaves exactly one of the two word objects active.
        gameObject.SetActiveRecursively(true);
        if (choosed)
        {
            guiChoosed.active = true;
            guiBlackWord.active = true;
            guiWhiteWord.active = false;
        }
        else
        {
            guiChoosed.active = false;
            guiBlackWord.active = false;
            guiWhiteWord.active = true;
        }
    }
}

/// <summary>
///  UI_Transfers_PositionList.目前不需要了
/// </summary>
public class UI_Transfers_PositionList : MonoBehaviour
{
    public UI_Transfers_PositionItem[] uiTransfersPositionItem=new UI_Transfers_PositionItem[16];
    private bool bt_Enable = true;

    void Update()
    {
        if (bt_Enable == false)
            return;
        for (int i = 0; i < uiTransfersPositionItem.Length; i++)
        {
            // Clearing isClick here, before the handler runs, keeps one press from being handled
            // again on the next frame if the flag stays set.
            if (uiTransfersPositionItem[i].bt_choosed.isClick == true)
            {                
                uiTransfersPositionItem[i].bt_choosed.isClick = false;
                ButtonIsClicked(i);
            }
        }

    }
    
    public void Show(UI_Transfers _uiParent)
    {
        gameObject.SetActiveRecursively(true);
        // The loop is fixed at 16 rather than the array length, so the assigned array must hold at
        // least sixteen items.
        for (int i = 0; i < 16; i++)
        {
            uiTransfersPositionItem[i].Show(false);
        }
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    //禁止输入
    public void DisableButtons()
    {
        bt_Enable = false;
        for (int i = 0; i < uiTransfersPositionItem.Length; i++)
        {
            uiTransfersPositionItem[i].bt_choosed.buttonState = ButtonState.Disable;
        }
    }
    //开放输入
    public void EnableButtons()
    {
        bt_Enable = true;
        for (int i = 0; i < uiTransfersPositionItem.Length; i++)
        {
            uiTransfersPositionItem[i].bt_choosed.buttonState = ButtonState.Normal;
        }
    }

    public void ButtonIsClicked(int index)
    {
    }

    public void ShowButtonCLicked(int index)
    {
        uiTransfersPositionItem[index].Show(true);
    }

    public void ShowButtonCancel(int index)
    {
        uiTransfersPositionItem[index].Show(false);
    }
}
