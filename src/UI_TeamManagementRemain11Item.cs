/*
 * Shows one bench player's row using a white and a black text set. UpdatePlayerInfo fills both
 * sets with the same name, position and score and sets the position-tag and grade textures.
 * ShowGameObject then picks the visible parts from the show flags. The row keeps its score so the
 * owning list can sort by it, and its PlayerID so that list can remove it.
 */
using UnityEngine;

public class UI_TeamManagementRemain11Item : MonoBehaviour {

	public GameObject objectBlackBack;
	public GUITexture textureBlackBack;
	public GUITexture textureGradeBack;
	public GUITexture guiStandTag;
	public GUITexture guiForMIRIZO;
	 
	public GameObject objectChoosed;
	public GameObject objectDelete;
	     
	public MyButton bt_Choose;
	public MyButton bt_Delete;
	        
	public int score;   
	public bool  showBackground=false; 
	public bool  showObjectChoosed=false;
	public bool  showDelete;
	                                            
	public GUIText textNameWhite;               
	public GUIText textScoreWhite;              
	public GUIText textStandWhite;              
	                                            
	public GUIText textNameBlack;               
	public GUIText textScoreBlack;              
	public GUIText textStandBlack;              

    public int PlayerID;
	public void  ShowGameObject()
	{
		// Activating everything first means each call starts from a fully visible row, so the
		// flags alone decide what gets hidden and can be changed and reapplied.
		gameObject.SetActiveRecursively(true);
		
		if(!showBackground)
		{
			objectBlackBack.active=false;
		}
		// An unchosen row keeps only the white texts. A chosen row shows the marker and keeps only
		// the black texts.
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
		
		if(!showDelete)
		{
			objectDelete.active=false;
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
		
		// Both texture lookups index arrays held by the parent screen, so the stand index and the
		// grade must fall within those arrays.
		guiStandTag.texture=uiParent.playerTag[UI_MySquad_SubstuteList.GetStandIndex(tempListPro.stand)];
		textureGradeBack.texture=uiParent.uiTeamManagementRemainList.playerGrade[tempListPro.grade];
			
		score=tempaddPro.GetPlayerScore(tempListPro);
		
	}
}
