/*
 * Fills a side-by-side comparison of two players and moves the window away from the tapped spot.
 * Each of the six stats is the player's initial value plus the club add-on value for the same ID.
 * They are written in the order speed, shoot, pass, defend, power, GK, so both Capacity arrays
 * need six entries. The window goes to one of four preset corners, or to a fixed spot while the
 * substitutes list is showing.
 */
using UnityEngine;

public class UI_MySquad_ShowPlayerVS : MonoBehaviour {
	public GUIText Player1Name;
	public GUIText Player2Name;
	public GUIText[] Player1Capacity = new GUIText[6];
	public GUIText[] Player2Capacity = new GUIText[6];
	
	private Vector3 LeftTop = new Vector3(-0.17f, -0.06f, 0.0f);
	private Vector3 LeftDown = new Vector3(-0.17f, -0.57f, 0.0f);
	private Vector3 RightTop = new Vector3(0.15f, -0.06f, 0.0f);
	private Vector3 RightDown = new Vector3(0.15f, -0.57f, 0.0f);
	/// Substatues window position
	private Vector3 Substatutes = new Vector3(0.1f, -0.39f, 0.0f);
	// X axitical split half
	private float XSpace = 0.32f;
	// Y axitical split half
	private float YSpace = 0.50f;
	
	public void Show (int Player1ID, int Player2ID, bool isShowingSubList, Vector3 postion)
	{
		PlayerProperties player1 = ReadTeamAndPlayerData.GetPlayerInitialData(Player1ID);
		PlayerProperties player2 = ReadTeamAndPlayerData.GetPlayerInitialData(Player2ID);
		// Add-on values are always read from the club data here, whatever the current game mode.
		PlayerAddProperties player1add = ReadTeamAndPlayerData.GetClubPlayerAddData(Player1ID);
		PlayerAddProperties player2add = ReadTeamAndPlayerData.GetClubPlayerAddData(Player2ID);
		
		gameObject.SetActiveRecursively(true);
		Player1Name.text = player1.name;
		Player2Name.text = player2.name;
		
		Player1Capacity[0].text = (player1.speed + player1add.speed).ToString();
		Player2Capacity[0].text = (player2.speed + player2add.speed).ToString();
		Player1Capacity[1].text = (player1.shoot + player1add.shoot).ToString();
		Player2Capacity[1].text = (player2.shoot + player2add.shoot).ToString();
		Player1Capacity[2].text = (player1.pass + player1add.pass).ToString();
		Player2Capacity[2].text = (player2.pass + player2add.pass).ToString();
		Player1Capacity[3].text = (player1.defend + player1add.defend).ToString();
		Player2Capacity[3].text = (player2.defend + player2add.defend).ToString();
		Player1Capacity[4].text = (player1.power + player1add.power).ToString();
		Player2Capacity[4].text = (player2.power + player2add.power).ToString();
		Player1Capacity[5].text = (player1.GK + player1add.GK).ToString();
		Player2Capacity[5].text = (player2.GK + player2add.GK).ToString();
		
		if (isShowingSubList == false)
		{
			// A spot right of XSpace puts the window on the left, otherwise on the right, and a y
			// above YSpace picks the lower preset. Example: postion (0.4, 0.6) gives LeftDown, and
			// (0.2, 0.3) gives RightTop.
			if (postion.x > XSpace)
			{
				if (postion.y > YSpace)
				{
					transform.position = LeftDown;
				}
				else
				{
					transform.position = LeftTop;
				}
			}
			else
			{
				if (postion.y > YSpace)
				{
					transform.position = RightDown;
				}
				else
				{
					transform.position = RightTop;
				}
			}
		}
		else
		{
			transform.position = Substatutes;
		}
			
		
	}
	
	public void Hide ()
	{
		gameObject.SetActiveRecursively(false);
	}
}
