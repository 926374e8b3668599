/*
 * Fills the training screen's player info panel: name, overall score and six attribute rows, each
 * with a cap bar, a current bar, the current value and the points added this session. Show clears
 * the session totals and draws the panel. UI_Training.ClickedAddCapcaity adds to addScore and
 * calls ShowCurrentCapacity again, which redraws from stored data.
 */
using UnityEngine;

public class UI_Training_PlayerInfo : MonoBehaviour {
	
	/// <summary>
	/// Points added per attribute since Show, indexed 0 speed, 1 shoot, 2 pass, 3 defend, 4 power,
	/// 5 GK, the same order as index/3 in ClickedAddCapcaity.
	/// </summary>
	public int[] addScore = new int[6];
	
	
	public GUIText playerName;
	public GUIText playerScore;
	
	/*根据球员类型的六项属性显示球员当前能力值*/
	public GUITexture[] CurrentProgress;
	/// <summary>
	/// Every bar and text array needs six elements in that same order, and FullBack gives each
	/// row's full width.
	/// </summary>
	public GUITexture[] HighestGUI;
	public GUIText[] CurrentScore;
	public GUIText[] AddScore;
	
	public GUITexture[] FullBack;
	
	/*初始化当前能力及最高能力*/
	public void Show (UI_Training _uiParent, int playerID) {
		for (int i = 0; i < 6; i++)
		{
			addScore[i]=0;
		}
		ShowCurrentCapacity(playerID);
	}
	
	//能此函数用于更新能力增加的显示，在启动时调用或者当点击具体可增加的能力后调用
	public void ShowCurrentCapacity(int ID) {
		/*当前球员的数据*/
		PlayerProperties tempPlayerCapacity = default(PlayerProperties);
		// Base attributes and their caps for this player.
		tempPlayerCapacity = ReadTeamAndPlayerData.GetPlayerInitialData(ID);
		
		/*记录球员的拥有增加属性卡牌*/
		PlayerAddProperties BuyedPlayer = new PlayerAddProperties();
		// Added points come from club or world cup storage; any other mode keeps the empty
		// PlayerAddProperties created above.
		switch (GameData.ReadCurrentSelectWhichGameMode())
		{
			case GameMode.GM_Club:
				BuyedPlayer = ReadTeamAndPlayerData.GetClubPlayerAddData(ID);
				break;
			case GameMode.GM_Country:
				BuyedPlayer = ReadTeamAndPlayerData.GetWorldCupPlayerAddData(ID);
				break;
		}
		
		playerName.text = tempPlayerCapacity.name;
		playerScore.text = BuyedPlayer.GetPlayerScore(tempPlayerCapacity).ToString();
		
		Rect tempHighestWindow = HighestGUI[0].pixelInset;
		// Widths treat 100 as a full bar. With a FullBack width of 200 and a speedHighest of 80,
		// the cap bar is 200 × 80 / 100 = 160 pixels.
		tempHighestWindow.width = FullBack[0].pixelInset.width * tempPlayerCapacity.speedHighest/100f;
		HighestGUI[0].pixelInset = tempHighestWindow;
		Rect tempCurrentWindow = CurrentProgress[0].pixelInset;
		// The current bar and number use base plus added points, so the gap up to the cap bar
		// shows what cards can still add.
		tempCurrentWindow.width = FullBack[0].pixelInset.width * (tempPlayerCapacity.speed+BuyedPlayer.speed)/100f;
		CurrentProgress[0].pixelInset = tempCurrentWindow;
		CurrentScore[0].text = (tempPlayerCapacity.speed+BuyedPlayer.speed).ToString();
		
		tempHighestWindow = HighestGUI[1].pixelInset;
		tempHighestWindow.width = FullBack[1].pixelInset.width * tempPlayerCapacity.shootHighest/100f;
		HighestGUI[1].pixelInset = tempHighestWindow;
		tempCurrentWindow = CurrentProgress[1].pixelInset;
		tempCurrentWindow.width = FullBack[1].pixelInset.width * (tempPlayerCapacity.shoot+BuyedPlayer.shoot)/100f;
		CurrentProgress[1].pixelInset = tempCurrentWindow;
		CurrentScore[1].text = (tempPlayerCapacity.shoot+BuyedPlayer.shoot).ToString();
		
		tempHighestWindow = HighestGUI[2].pixelInset;
		tempHighestWindow.width = FullBack[2].pixelInset.width * tempPlayerCapacity.passHighest/100f;
		HighestGUI[2].pixelInset = tempHighestWindow;
		tempCurrentWindow = CurrentProgress[2].pixelInset;
		tempCurrentWindow.width = FullBack[2].pixelInset.width * (tempPlayerCapacity.pass+BuyedPlayer.pass)/100f;
		CurrentProgress[2].pixelInset = tempCurrentWindow;
		CurrentScore[2].text = (tempPlayerCapacity.pass+BuyedPlayer.pass).ToString();
		
		tempHighestWindow = HighestGUI[3].pixelInset;
		tempHighestWindow.width = FullBack[3].pixelInset.width * tempPlayerCapacity.defendHighest/100f;
		HighestGUI[3].pixelInset = tempHighestWindow;
		tempCurrentWindow = CurrentProgress[3].pixelInset;
		tempCurrentWindow.width = FullBack[3].pixelInset.width * (tempPlayerCapacity.defend+BuyedPlayer.defend)/100f;
		CurrentProgress[3].pixelInset = tempCurrentWindow;
		CurrentScore[3].text = (tempPlayerCapacity.defend+BuyedPlayer.defend).ToString();
		
		tempHighestWindow = HighestGUI[4].pixelInset;
		tempHighestWindow.width = FullBack[4].pixelInset.width * tempPlayerCapacity.powerHighest/100f;
		HighestGUI[4].pixelInset = tempHighestWindow;
		tempCurrentWindow = CurrentProgress[4].pixelInset;
		tempCurrentWindow.width = FullBack[4].pixelInset.width * (tempPlayerCapacity.power+BuyedPlayer.power)/100f;
		CurrentProgress[4].pixelInset = tempCurrentWindow;
		CurrentScore[4].text = (tempPlayerCapacity.power+BuyedPlayer.power).ToString();
		
		tempHighestWindow = HighestGUI[5].pixelInset;
		tempHighestWindow.width = FullBack[5].pixelInset.width * tempPlayerCapacity.GKHighest/100f;
		HighestGUI[5].pixelInset = tempHighestWindow;
		tempCurrentWindow = CurrentProgress[5].pixelInset;
		tempCurrentWindow.width = FullBack[5].pixelInset.width * (tempPlayerCapacity.GK+BuyedPlayer.GK)/100f;
		CurrentProgress[5].pixelInset = tempCurrentWindow;	
		CurrentScore[5].text = (tempPlayerCapacity.GK+BuyedPlayer.GK).ToString();
		
		for (int j = 0; j < 6; j++)
		{
			// Only positive totals show as "+n"; a zero total clears the label.
			if (addScore[j] >0)
			{
				AddScore[j].text = "+" + addScore[j].ToString();
			}
			else
			{
				AddScore[j].text = string.Empty;
			}
		}
	}
	
	public void EnableButtons ()
	{
	}
	
	public void DisableButtons ()
	{
	}
}
