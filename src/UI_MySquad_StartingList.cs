/*
 * Lays out the eleven starting-player items for a chosen formation. Show picks the current team's
 * data by game mode, sets the formation-name texture, then moves each item to its formation slot,
 * labels it and fills it with the matching starter. EnableButtons and DisableButtons switch every
 * item's choose button between Normal and Disable.
 */
using UnityEngine;

public class UI_MySquad_StartingList : MonoBehaviour {
	
	public Texture2D[] squadNameList;
	public GUITexture guiCurrentSquadName;	
	
	public Texture2D[] PlayerGrade;
	
	public UI_MySquad_StartingItem[] UI_MySquadStartingList = new UI_MySquad_StartingItem[GlobalDefine.TeamMatesNumber];
	public SquadData mySquadData = new SquadData();
	
	public void Show(int squadIndex, int teamIndex)
	{	
		// The check is against the number of formation rows (12 now), done before any array is
		// indexed. squadNameList is then indexed with the same value, so it needs one texture per
		// formation row.
		if(squadIndex >= mySquadData.MySquadPos.GetLength(0) || squadIndex < 0)
		{
			return;
		}
		
		// 获得当前球队的球员数据
		CountryTeamProperties teamData = null;
		GameMode currentMode = GameData.ReadCurrentSelectWhichGameMode();		
		switch(currentMode)
		{
			case GameMode.GM_Club:
				teamData = ReadTeamAndPlayerData.GetTeamClubCurrentData();
				break;
			case GameMode.GM_QuickPlay:
				if(UI_MySquad.whichCallMe == WhichCallMe.UI_GamePase)//战术面板调用时，球队index会变为6， 造成板胀球员状态异常
					teamData = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
				else
					teamData = ReadTeamAndPlayerData.GetTeamClubInitialData(teamIndex);
				break;
			case GameMode.GM_Country:
				teamData = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
				break;		
		}
		
			
		guiCurrentSquadName.texture = squadNameList[squadIndex];
		
		// 初始化UI界面
		for(int i=0; i<UI_MySquadStartingList.Length; i++)
		{			
			UI_MySquadStartingList[i].objectChoosed.active = false;
			UI_MySquadStartingList[i].SquadStand = mySquadData.MySquadName[squadIndex, i];			
			UI_MySquadStartingList[i].transform.position = mySquadData.MySquadPos[squadIndex, i];			
			UI_MySquadStartingList[i].UpdatePlayerInfo(teamData.teammatesStarting[i], this);			
		}
	}
	
	public void EnableButtons()
	{								
		for(int i=0; i<UI_MySquadStartingList.Length; i++)
		{
			UI_MySquadStartingList[i].bt_Choose.buttonState = ButtonState.Normal;
		}
	}
	public void DisableButtons()
	{
		for(int i=0; i<UI_MySquadStartingList.Length; i++)
		{
			UI_MySquadStartingList[i].bt_Choose.buttonState = ButtonState.Disable;
		}
	}
}
