/*
 * Shows one starting-lineup player's row using a white and a black text set. UpdatePlayerInfo
 * copies the player's name, position and score into both sets and sets the position-tag and grade
 * textures. ShowGameObject activates the whole row, then hides the background, the chosen marker
 * and one of the two text sets according to its flags.
 */
using UnityEngine;

public class UI_TeamManagementStarting11Item : MonoBehaviour {

	public GameObject objectBlackBack;
	public GUITexture textureBlackBack;
	public GUITexture textureGradeBack;
	public GUITexture guiStandTag;	
    public GUITexture guiForIJK;
    public GameObject objectChoosed;
	
	public GUIText textNameWhite;               
	public GUIText textScoreWhite;              
	public GUIText textStandWhite;              
	public bool  showObjectChoosed=false;                                 
	
	public GUIText textNameBlack;               
	public GUIText textScoreBlack;              
	public GUIText textStandBlack;              
	                                            
	public MyButton bt_Choose;
	public int score;
	public bool  showBackground=false; 

    public int PlayerID;
	public void  ShowGameObject()
	{
		// Reactivating everything first means each call starts from a fully visible row, so
		// changed flags take effect when it is called again.
		gameObject.SetActiveRecursively(true);
		if(!showBackground)
		{
			objectBlackBack.active=false;
		}
		if(!showObjectChoosed)
		{
			objectChoosed.active=false;
			
			textNameBlack.gameObject.active=false;
			textScoreBlack.gameObject.active=false;
			textStandBlack.gameObject.active=false;
		}
		else
		{
			textNameWhite.gameObject.active=false;
			textScoreWhite.gameObject.active=false;
			textStandWhite.gameObject.active=false;
		}
	}
	public void UpdatePlayerInfo(int ID,UI_TeamManagement uiParent)
	{
        PlayerID = ID;
		PlayerProperties tempListPro=ReadTeamAndPlayerData.GetPlayerInitialData(ID);
		PlayerAddProperties tempaddPro=ReadTeamAndPlayerData.GetClubPlayerAddData(ID);
		textNameBlack.text=tempListPro.name;	
		textStandBlack.text=tempListPro.stand;
		textScoreBlack.text=tempaddPro.GetPlayerScore(tempListPro).ToString();
		
		textNameWhite.text=textNameBlack.text;	
		textStandWhite.text=textStandBlack.text;
		textScoreWhite.text=textScoreBlack.text;
		
		// The stand tag comes from the parent screen's tag array, and the grade texture from the
		// starting list's own array indexed by the player's grade.
		guiStandTag.texture=uiParent.playerTag[UI_MySquad_SubstuteList.GetStandIndex(tempListPro.stand)];
		textureGradeBack.texture=uiParent.uiTeamManagementStarting11List.playerGrade[tempListPro.grade];
	}
}
