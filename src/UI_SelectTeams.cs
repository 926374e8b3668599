/*
 * Runs the quick-play team selection screen: two scrolling flag lists choose the player's club and
 * the opponent, and arrow buttons change the half length. Show seeds the shared static indexes,
 * then builds both lists from them. Update polls the buttons' isClick flags once per frame. Team
 * choices and the time are saved through GameData. Moving to another screen goes through UI_Manage
 * messages. EnableButtons and DisableButtons gate all of this input through one flag.
 */
using UnityEngine;

public class UI_SelectTeams : MonoInstance<UI_SelectTeams>, UIBase
{
    public UI_SelectTeams_MIRIZO uiSelectTeamsMIRIZO;
    public GUITextureGradualChange ChooseTimeGUITexture;
    public UI_SelectTeamsList uiLeftTeamList;
    public UI_SelectTeamsList uiRightTeamList;
	public MyButton bt_Next;
	public MyButton bt_Back;
	public MyButton bt_ChooseLeftTeamLeft, bt_ChooseLeftTeamRight;
	public MyButton bt_ChooseRightTeamLeft, bt_ChooseRightTeamRight;
	public MyButton bt_ChooseTimeLeft, bt_ChooseTimeRight;
	public MyButton bt_ChooseLeftTeam, bt_ChooseRightTeam;
    /// <summary>
    /// Club indexes shared across shows of the screen; each list's Show reads them as its starting
    /// item, and Next or the choose-team buttons write the lists' current indexes back into them.
    /// </summary>
    public static int leftTeamShowNumber, rightTeamShowNumber;
    /// <summary>
    /// While true, every Show draws fresh random indexes for both sides; when false, the last
    /// stored indexes are reused.
    /// </summary>
    public static bool shouldRangeNumber = true;
	
	/// <summary>
	/// Checked at the top of Update, so clearing it stops every button and the Escape key.
	/// </summary>
	bool bt_Enable = true;
    /// <summary>
    /// The static indexes must be set before the two lists' Show calls, because the lists read them
    /// there. Random.Range with an int upper bound excludes it, so a count of 20 yields 0 to 19.
    /// </summary>
    public void Show(UI_SelectTeams_Creator _uiParent)
    {
        if(shouldRangeNumber)
        {
            leftTeamShowNumber = Random.Range(0, ResourcesName.ClubFlagCount);
            rightTeamShowNumber = Random.Range(0, ResourcesName.ClubFlagCount);
        }
        // Shows the stored half length so the time picker opens on the saved value.
        ChooseTimeGUITexture.Show(GameData.ReadQuickPlayHalfLength());
        uiLeftTeamList.Show(true);
        uiRightTeamList.Show(false);
        // The TV-mode helper is built only on TV; on other devices its object is switched off.
        if(AndroidUnityInteract.IsTVModeGame)
        {
            uiSelectTeamsMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiSelectTeamsMIRIZO.SetGameobjectActive(false);
        }
    }

	void Start () {
	
	}
	

	void Update () {
        // Returns before any polling, so clicks made while disabled are not acted on here.
        if(!bt_Enable)
        {
            return;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiSelectTeamsMIRIZO.MyUpdate();
        }
        if (bt_Next.isClick)
        {
            // Each flag is cleared before its action runs, so one click triggers its action only
            // once.
            bt_Next.isClick = false;
            // Stores both indexes before leaving, so the lists can reopen on them. It then saves
            // the player's team number, loads that club's initial data as the current quick-play
            // team, and saves the opponent's number.
            leftTeamShowNumber = uiLeftTeamList.listItemPara.currentShowNumber ;
            rightTeamShowNumber = uiRightTeamList.listItemPara.currentShowNumber;
            GameData.SaveQuickPlayMyTeamNumber(uiLeftTeamList.listItemPara.currentShowNumber);
			ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(uiLeftTeamList.listItemPara.currentShowNumber));
            GameData.SaveQucikPlayeOppsTeamNumber(uiRightTeamList.listItemPara.currentShowNumber);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_SelectTeams , UI_Manage_Message.UMM_Show_UIChooseKits);
        }
        // Back and Escape both lead to the main menu.
        if (bt_Back.isClick || (Input.GetKeyDown(KeyCode.Escape)))
        {
            bt_Back.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_SelectTeams , UI_Manage_Message.UMM_Show_UIMainMenu);
        }
       if(bt_ChooseTimeLeft.isClick)
        {
            bt_ChooseTimeLeft.isClick = false;
			// ChangeLeft and ChangeRight return the newly shown time value, which is persisted at
			// once.
			GameData.SaveQuickPlayGameTime(ChooseTimeGUITexture.ChangeLeft());
        }
		if(bt_ChooseTimeRight.isClick)
        {
            bt_ChooseTimeRight.isClick = false;
			GameData.SaveQuickPlayGameTime(ChooseTimeGUITexture.ChangeRight());
        }
		
		// The left arrow calls MoveRight, which steps to the previous index. For example, with 20
		// clubs, index 0 goes to 19. The right arrow calls MoveLeft, which steps to the next
		// index.
		if(bt_ChooseLeftTeamLeft.isClick)
        {
            bt_ChooseLeftTeamLeft.isClick = false;
			uiLeftTeamList.MoveRight();
        }
		if(bt_ChooseLeftTeamRight.isClick)
        {
            bt_ChooseLeftTeamRight.isClick = false;
			uiLeftTeamList.MoveLeft();
        }
			
			if(bt_ChooseRightTeamLeft.isClick)
        {
            bt_ChooseRightTeamLeft.isClick = false;
			uiRightTeamList.MoveRight();
        }
		if(bt_ChooseRightTeamRight.isClick)
        {
            bt_ChooseRightTeamRight.isClick = false;
			uiRightTeamList.MoveLeft();
        }
		
		// Opens the full club picker for that side, then records both lists' current indexes in
		// the statics.
		if(bt_ChooseLeftTeam.isClick)
        {
            bt_ChooseLeftTeam.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_SelectTeams , UI_Manage_Message.UMM_Show_UIChooseSelectLeftTeamAll);
            leftTeamShowNumber = uiLeftTeamList.listItemPara.currentShowNumber;
            rightTeamShowNumber = uiRightTeamList.listItemPara.currentShowNumber;

        }
		
		if(bt_ChooseRightTeam.isClick)
        {
            bt_ChooseRightTeam.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_SelectTeams, UI_Manage_Message.UMM_Show_UIChooseSelectRightTeamAll);
            leftTeamShowNumber = uiLeftTeamList.listItemPara.currentShowNumber;
            rightTeamShowNumber = uiRightTeamList.listItemPara.currentShowNumber;
        }

    }
    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }
    /// <summary>
    /// Restores the gate flag and puts every button back to Normal. It mirrors DisableButtons.
    /// </summary>
    public void EnableButtons()
    {
        bt_Enable = true;
        bt_Next.buttonState = ButtonState.Normal;
        bt_Back.buttonState = ButtonState.Normal;
        bt_ChooseLeftTeamLeft.buttonState = ButtonState.Normal;
        bt_ChooseLeftTeamRight.buttonState = ButtonState.Normal;
        bt_ChooseRightTeamLeft.buttonState = ButtonState.Normal;
        bt_ChooseRightTeamRight.buttonState = ButtonState.Normal;
        bt_ChooseTimeLeft.buttonState = ButtonState.Normal;
        bt_ChooseTimeRight.buttonState = ButtonState.Normal;
        bt_ChooseLeftTeam.buttonState = ButtonState.Normal;
        bt_ChooseRightTeam.buttonState = ButtonState.Normal;
    }
    public void DisableButtons()
    {
        bt_Enable = false;
        bt_Next.buttonState = ButtonState.Disable;
        bt_Back.buttonState = ButtonState.Disable;
        bt_ChooseLeftTeamLeft.buttonState = ButtonState.Disable;
        bt_ChooseLeftTeamRight.buttonState = ButtonState.Disable;
        bt_ChooseRightTeamLeft.buttonState = ButtonState.Disable;
        bt_ChooseRightTeamRight.buttonState = ButtonState.Disable;
        bt_ChooseTimeLeft.buttonState = ButtonState.Disable;
        bt_ChooseTimeRight.buttonState = ButtonState.Disable;
        bt_ChooseLeftTeam.buttonState = ButtonState.Disable;
        bt_ChooseRightTeam.buttonState = ButtonState.Disable;
    }
    /// <summary>
    /// Reports the root object's own active flag.
    /// </summary>
    public bool IsShowing()
    {
        return gameObject.active;
    }
}
