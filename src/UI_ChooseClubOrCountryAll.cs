/*
 * Shows every club or country as a four-column grid and handles the way back. Show stores the
 * mode, builds a non-recycling list of 32 items drawn by the camera tagged CameraLayer2, sets the
 * title and passes itself to the list. Update only handles Back or Escape, returning to the screen
 * that matches the mode, including the two team-select modes.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryAll : MonoInstance<UI_ChooseClubOrCountryAll>, UIBase
{
	public UI_ChooseClubOrCountryAllList uiClubOrCountryItemList;
	public UI_ChooseClubOrCountryAll_MIRIZO uiChooseClubOrCountryMIRIZO;
	
	public GameObject objectTitleClub;
	public GameObject objectTitleCountry;
	
	public MyButton bt_Back;
	
	/// <summary>
	/// Holds the mode passed to Show; it decides the title and which screen Back returns to.
	/// </summary>
	ChooseClubOrConutry chooseWitch;
	
	private bool bt_Enable = true;

    public UI_ChooseClubOrCountryAll()
    {
    }
	
	public void Show(UI_ChooseClubOrCountryAll_Creator _uiParent, ChooseClubOrConutry _chooseWhich)
	{
		chooseWitch = _chooseWhich;

		gameObject.SetActiveRecursively(true);
		
		TopToDownIteamPara listPara = new TopToDownIteamPara();
		
		listPara.camNormalizedViewPortRect = new Rect(0.02f,0.13f,0.96f,0.74f);
		listPara.isRecycle = false;
		listPara.XItemNumber = 4;
		listPara.ItemNumber = 32;
		// GameObject.FindWithTag returns null when no object has the tag, so a camera tagged
		// CameraLayer2 must exist before Show, or reading .camera throws.
		listPara.renderCamera = GameObject.FindWithTag("CameraLayer2").camera;
		listPara.chooseWhitch = chooseWitch;
		listPara.XSpacing = 0.25f;
		listPara.YSpacing = 0.47f;
		
		switch(chooseWitch)
		{
		
		// Both team-select modes share the club title.
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
		case ChooseClubOrConutry.SelectTeam_SelectLeft:
		case ChooseClubOrConutry.SelectTeam_SelectRight:
			objectTitleClub.active = true;
			objectTitleCountry.active = false;
			break;
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
			objectTitleClub.active = false;
			objectTitleCountry.active = true;
			break;
		}
		
		uiClubOrCountryItemList.Show(listPara, this);
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiChooseClubOrCountryMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiChooseClubOrCountryMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		if(!bt_Enable) return;
		
		if(AndroidUnityInteract.IsTVModeGame)
		{
			uiChooseClubOrCountryMIRIZO.MyUpdate();
		}
		
		if(bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			
			switch(chooseWitch)
			{
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseClubAll, UI_Manage_Message.UMM_Show_UIChooseClub);
				break;	
			case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseCountryAll, UI_Manage_Message.UMM_Show_UIChooseCountry);
				break;
			// For both team-select modes, UI_SelectTeams.shouldRangeNumber is cleared before the
			// select-teams screen is requested.
			case ChooseClubOrConutry.SelectTeam_SelectLeft:
				UI_SelectTeams.shouldRangeNumber = false;
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseSelectLeftTeamAll, UI_Manage_Message.UMM_Show_SelectTeams);
				break;
			case ChooseClubOrConutry.SelectTeam_SelectRight:
				UI_SelectTeams.shouldRangeNumber = false;
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIChooseSelectRightTeamAll, UI_Manage_Message.UMM_Show_SelectTeams);
				break;
			}
		}
		
		
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// 启用按钮
    /// </summary>
    public void EnableButtons()
    {
        // Only the flag changes here. While it is false, Update returns early, so Back, Escape and
        // the MIRIZO update are skipped; no button states are touched.
        bt_Enable = true;
    }
    /// <summary>
    /// 禁用按钮
    /// </summary>
    public void DisableButtons()
    {
        bt_Enable = false;
    }
    /// <summary>
    /// 是否正在显示
    /// </summary>
    /// <returns>正在显示 true 否则  false</returns>
    public bool IsShowing()
    {
		
		return gameObject.active;
    }
}
