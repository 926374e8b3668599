/*
 * Draws the world cup knockout bracket up to the saved progress. Each stage of 16, 8, 4 and 2 has
 * a flag row, and each later stage also lights one border line per pair in the row before it to
 * mark the side that went through. Show starts from a fully active hierarchy and turns stages on
 * or off, loading the GameData bracket arrays as it goes; each Show step from 8 on also reads the
 * array the previous step loaded. Update polls Back/Escape and Next, with Back's target depending
 * on progress.
 */
using UnityEngine;

public class UI_GroupStageAll : MonoInstance<UI_GroupStageAll>, UIBase {
	
	public UI_GroupStageAll_MIRIZO uiGroupStageAllMIRIZO;
	
	
    public GUITexture[] groupstage16Flag = new GUITexture[16];
    public GUITexture[] groupstage16BordLine = new GUITexture[16];
    public GUITexture[] groupstage8Flag = new GUITexture[8];
    public GUITexture[] groupstage8BordLine = new GUITexture[8];
    public GUITexture[] groupstage4Flag = new GUITexture[4];
    public GUITexture[] groupstage4BordLine = new GUITexture[4];
    public GUITexture[] groupstage2Flag = new GUITexture[2];
	
    public MyButton bt_Back;
    public MyButton bt_Next;
	
	public GUITexture UpLeftTeamFlag;
	public GUITexture UpRightTeamFlag;
	
	public GUIText UpLeftTeamName;
	public GUIText UpRightTeamName;
	
	public GUITexture guiVS;
	
	private bool bt_Enable = true;
	
	public void Show(UI_GroupStageAll_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		WorldCupProgress _wc_p = GameData.ReadWorldCupCountryCurrentProgress();
        // A progress shows its own stage and every earlier one: Progress_8 shows the 16 and 8 rows
        // and hides 4 and 2, while Progress_32 hides all four.
        switch (_wc_p)
        {
		case WorldCupProgress.Progress_32:
			HideStage16();
            HideStage8();
            HideStage4();
            HideStage2();
            break;
		
        case WorldCupProgress.Progress_16:
            ShowStage16();
            HideStage8();
            HideStage4();
            HideStage2();
            break;

        case WorldCupProgress.Progress_8:
            ShowStage16();
            ShowStage8();
            HideStage4();
            HideStage2();
            break;

        case WorldCupProgress.Progress_4:
            ShowStage16();
            ShowStage8();
            ShowStage4();
            HideStage2();
            break;

        case WorldCupProgress.Progress_2:
            ShowStage16();
            ShowStage8();
            ShowStage4();
            ShowStage2();
            break;
        }
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGroupStageAllMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiGroupStageAllMIRIZO.SetGameobjectActive(false);
		}
	}

    /// <summary>
    /// Only sets textures; the flags are already active from Show's SetActiveRecursively(true).
    /// </summary>
    public void ShowStage16()
    {
		GameData.ReadWorldCupCountryGroup16();
		for (int i = 0; i < 16; ++i)
        {
			groupstage16Flag[i].texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[GameData.world_cup_group_16[i]]) as Texture2D;
        }
    }

    public void HideStage16()
    {
        for (int i = 0; i < 16; ++i)
        {
            groupstage16Flag[i].gameObject.active = false;
        }
    }

    /// <summary>
    /// Loads the 8-team array and, for each of its slots, lights the border of whichever entry of
    /// the matching 16-team pair it equals.
    /// </summary>
    public void ShowStage8()
    {
		GameData.ReadWorldCupCountryGroup8();
		for (int i = 0; i < 8; ++i)
        {
			groupstage8Flag[i].texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[GameData.world_cup_group_8[i]]) as Texture2D;
			// Pair i of the 16 row is slots 2i and 2i+1: for i = 2, slot 4 is lit if
			// world_cup_group_16[4] equals world_cup_group_8[2], otherwise slot 5 is lit without a
			// further check. The 16-team array comes from ShowStage16, which Show always calls
			// first.
			if (GameData.world_cup_group_16[2 * i] == GameData.world_cup_group_8[i])
			{
				groupstage16BordLine[2 * i].gameObject.active = true;
				groupstage16BordLine[2 * i + 1].gameObject.active = false;
			}
			else
			{
				groupstage16BordLine[2 * i].gameObject.active = false;
				groupstage16BordLine[2 * i + 1].gameObject.active = true;
			}
        }
    }

    /// <summary>
    /// Also hides the 16-row border lines, since they mark outcomes that only exist once this stage
    /// is reached.
    /// </summary>
    public void HideStage8()
    {
        for (int i = 0; i < 8; ++i)
        {
            groupstage8Flag[i].gameObject.active = false;
            groupstage16BordLine[2 * i].gameObject.active = false;
            groupstage16BordLine[2 * i + 1].gameObject.active = false;
        }
    }

    /// <summary>
    /// Same pairing one level up, comparing world_cup_group_4 against world_cup_group_8 as loaded
    /// by ShowStage8.
    /// </summary>
    public void ShowStage4()
    {
		GameData.ReadWorldCupCountryGroup4();
		for (int i = 0; i < 4; ++i)
        {
			groupstage4Flag[i].texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[GameData.world_cup_group_4[i]]) as Texture2D;
			if (GameData.world_cup_group_8[2 * i] == GameData.world_cup_group_4[i])
			{
				groupstage8BordLine[2 * i].gameObject.active = true;
				groupstage8BordLine[2 * i + 1].gameObject.active = false;
			}
			else
			{
				groupstage8BordLine[2 * i].gameObject.active = false;
				groupstage8BordLine[2 * i + 1].gameObject.active = true;
			}
        }
    }

    public void HideStage4()
    {
        for (int i = 0; i < 4; ++i)
        {
            groupstage4Flag[i].gameObject.active = false;
            groupstage8BordLine[2 * i].gameObject.active = false;
            groupstage8BordLine[2 * i + 1].gameObject.active = false;
        }
    }

    /// <summary>
    /// Same pairing for the last two, then copies both flags and short names into the top banner
    /// and shows the VS marker.
    /// </summary>
    public void ShowStage2()
    {
		GameData.ReadWorldCupCountryGroup2();
		for (int i = 0; i < 2; ++i)
        {
			groupstage2Flag[i].texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[GameData.world_cup_group_2[i]]) as Texture2D;
			if (GameData.world_cup_group_4[2 * i] == GameData.world_cup_group_2[i])
			{
				groupstage4BordLine[2 * i].gameObject.active = true;
				groupstage4BordLine[2 * i + 1].gameObject.active = false;
			}
			else
			{
				groupstage4BordLine[2 * i].gameObject.active = false;
				groupstage4BordLine[2 * i + 1].gameObject.active = true;
			}
        }
		
		UpLeftTeamFlag.texture = groupstage2Flag[0].texture;
		UpRightTeamFlag.texture = groupstage2Flag[1].texture;
		UpLeftTeamName.text = ResourcesName.CountryNameShortening[GameData.world_cup_group_2[0]];
		UpRightTeamName.text = ResourcesName.CountryNameShortening[GameData.world_cup_group_2[1]];
		guiVS.gameObject.active = true;
    }

    /// <summary>
    /// Besides the final row and its borders, hides the banner that ShowStage2 fills.
    /// </summary>
    public void HideStage2()
    {
        for (int i = 0; i < 2; ++i)
        {
            groupstage2Flag[i].gameObject.active = false;
            groupstage4BordLine[2 * i].gameObject.active = false;
            groupstage4BordLine[2 * i + 1].gameObject.active = false;
        }
		
		UpLeftTeamFlag.gameObject.active = false;
		UpRightTeamFlag.gameObject.active = false;
		UpLeftTeamName.gameObject.active = false;
		UpRightTeamName.gameObject.active = false;
		guiVS.gameObject.active = false;
    }
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGroupStageAllMIRIZO.MyUpdate();
		}
		
		if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			
			WorldCupProgress _wc_p = GameData.ReadWorldCupCountryCurrentProgress();
			// At Progress_32 Back returns to the group table screen; any other progress goes to
			// the main menu.
			switch (_wc_p)
			{
			case WorldCupProgress.Progress_32:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GroupStageAll, UI_Manage_Message.UMM_Show_GroupStage);
				break;
			default:
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GroupStageAll, UI_Manage_Message.UMM_Show_UIMainMenu);
				break;
			}
		}
		
		if (bt_Next.isClick)
		{
			bt_Next.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GroupStageAll, UI_Manage_Message.UMM_Show_UIChooseKits);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// Also set each button's visible state, not only the input gate.
	/// </summary>
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Back.buttonState = ButtonState.Normal;
		bt_Next.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Back.buttonState = ButtonState.Disable;
		bt_Next.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
}
