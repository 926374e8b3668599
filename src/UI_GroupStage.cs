/*
 * Shows the player's world cup group: finds the saved team among the group slots, takes the
 * four-slot block it sits in, ranks those four by stored score and fills four rows with rank,
 * flag, name and score, highlighting the player's row. Update polls Back/Escape and Next and hands
 * navigation to UI_Manage.
 */
using UnityEngine;

public class UI_GroupStage : MonoInstance<UI_GroupStage>, UIBase {
	
	public UI_GroupStage_MIRIZO uiGroupStage;
	
    public GameObject[] ItemBackGround = new GameObject[4];
    public GUIText[] ItemRankingText = new GUIText[4];
    public GUITexture[] ItemCountryFlag = new GUITexture[4];
    public GUIText[] ItemCountryName = new GUIText[4];
    public GUIText[] ItemCountryCoins = new GUIText[4];
	public Texture2D[] groupA_H;
	public GUITexture guiGroup;
	
    public MyButton bt_Back;
    public MyButton bt_Next;
	
	private bool bt_Enable = true;

    public void Show(UI_GroupStage_Creator _uiParent)
    {
        gameObject.SetActiveRecursively(true);

        GameData.ReadWorldCupCountryGroup32();
        GameData.ReadWorldCupCountryScores();
        
        int my_team_number = GameData.ReadMyCountryTeamNumber();
        int my_ordinal_number = 0; // the country's ordinal number with in 32 countries
        int group_name = 0; //some group label, such as: 0,1,2,3,4 ... -> A,B,C,D,E ...
        
        // If the team appears more than once the last slot wins; if it is absent the index stays 0
        // and the first group is shown.
        for (int i = 0; i < GameConst.Group_Team_Number_One_World_Cup; i++) {
            if (GameData.world_cup_group_32[i] == my_team_number) {
                my_ordinal_number = i;
            }
        }
        // Each group is four consecutive slots: slot 13 gives group 3, whose slots are 12-15 and
        // whose texture is groupA_H[3].
        group_name = my_ordinal_number / 4;
        
        guiGroup.texture = groupA_H[group_name];
        
        int[] group_coins = new int[4];
        for (int i = group_name * 4; i < group_name * 4 + 4; i++) {
            group_coins[i - group_name * 4] = GameData.world_cup_scores[GameData.world_cup_group_32[i]];
        }
        
        int[] sequence = new int[4];
        bool[] select = new bool[4];
        
        // Selection by highest score: sequence[j] gets the rank of local team j, and the strict >
        // keeps the lower index ahead on ties. Scores {3,7,7,1} give sequence {3,1,2,4}.
        for (int i = 0; i < 4; i++) {
            int temp_id = -1;
            int temp_max = -1;
            for (int j = 0; j < 4; j++) {
                if ((!select[j]) && (group_coins[j] > temp_max)) {
                    temp_max = group_coins[j];
                    temp_id = j;
                }
            }
            sequence[temp_id] = i + 1;
            select[temp_id] = true;
        }
        // Row i finds the local team holding rank i+1 and turns it back into a slot index tp,
        // which drives the highlight, flag, name and score.
        for (int i = 0; i < 4; i++) {
            int tp = 0;
            for (int j = 0; j < 4; j++) {
                if (sequence[j] == (i + 1)) {
                    tp = j + group_name * 4;
                }
            }
            if (my_ordinal_number == tp) ItemBackGround[i].active = true;
            else ItemBackGround[i].active = false;
			
			ItemCountryFlag[i].texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[GameData.world_cup_group_32[tp]]) as Texture2D;
			ItemCountryName[i].text = ResourcesName.CountryFlagString[GameData.world_cup_group_32[tp]];
			
			ItemCountryCoins[i].text = group_coins[tp - group_name * 4].ToString();
			ItemRankingText[i].text = (i + 1).ToString();
        }
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGroupStage.CreateButtonRelative();
		}
		else
		{
			uiGroupStage.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGroupStage.MyUpdate();
		}
		
		// Escape does the same as Back; isClick is cleared either way.
		if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
		{
			bt_Back.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GroupStage, UI_Manage_Message.UMM_Show_UIMainMenu);
		}
		
		if (bt_Next.isClick)
		{
			bt_Next.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GroupStage, UI_Manage_Message.UMM_Show_UIChooseKits);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Unlike the prompt window, these also set each button's visible state.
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
