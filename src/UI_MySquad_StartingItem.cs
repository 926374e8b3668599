/*
 * Shows one starting player's name, preferred side, score and a grade background. The score comes
 * from the add-on data of the current mode, where quick play keeps a fresh PlayerAddProperties,
 * together with the slot's SquadStand. It is cut to 90% when the player's side letter and the
 * slot's side letter are L and R in opposite order.
 */
using UnityEngine;

public class UI_MySquad_StartingItem : MonoBehaviour
{
	public MyButton	bt_Choose;
	
	public GUIText	textScore;
	
	public GUIText	textName;
	
	public GUIText	textStand;
	
	public GameObject	objectChoosed;
	
	public GUITexture	background;
	
	public int PlayerID = 0;
	
	public string SquadStand;
	
	public void UpdatePlayerInfo (int ID, UI_MySquad_StartingList uiParent)
	{
		PlayerID = ID;
		PlayerProperties basicProperty = ReadTeamAndPlayerData.GetPlayerInitialData(ID);
		PlayerAddProperties addProperty = new PlayerAddProperties();
		
		switch (GameData.ReadCurrentSelectWhichGameMode())
		{
			case GameMode.GM_Club:
				addProperty = ReadTeamAndPlayerData.GetClubPlayerAddData(ID);
				break;
			case GameMode.GM_Country:
				addProperty = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(ID);
				break;
			case GameMode.GM_QuickPlay:
				break;
		}
		int score = addProperty.GetPlayerScore(basicProperty, SquadStand);
		// Example: a player whose stand begins with R, placed in a slot beginning with L, with a
		// score of 80 shows 72. The int cast drops any fraction.
		if (basicProperty.stand.Length > 0 && SquadStand.Length > 0)
		{
			switch (basicProperty.stand[0])
			{
				case 'L':
				case 'l':
				switch (SquadStand[0])
				{
					case 'R':
					case 'r':
					score = (int)(0.9f*score);
					break;
				}
				break;
				case 'R':
				case 'r':
				switch (SquadStand[0])
				{
					case 'L':
					case 'l':
					score = (int)(0.9f*score);
					break;
				}
				break;
			}
		}
		textScore.text = score.ToString();
		textName.text = basicProperty.name;
		textStand.text = basicProperty.stand;
		// basicProperty.grade indexes the parent's PlayerGrade textures, so it must be within that
		// array.
		background.texture = uiParent.PlayerGrade[basicProperty.grade];
	}
}
