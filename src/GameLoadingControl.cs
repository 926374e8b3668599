using UnityEngine;

/// <summary>
/// The script of the scene GameLoading, where the game starts and where a match or the menu is
/// loaded from. On the first start it imports the data tables into the saved game, then it loads
/// the scene that loadingWhichScene names.
/// </summary>
public class GameLoadingControl : MonoBehaviour
{
	/// <summary>
	/// Set before GameLoading is loaded; it keeps its value between loads.
	/// </summary>
	public static LoadGameScene loadingWhichScene = LoadGameScene.Loading_UI;

	void Start()
	{
		if(GameData.ReadIsFirstTimeStartGame())
		{
			// Teams and players must be in the saved game before anything reads them. Only the first
			// start resets training bonuses and cards, so a saved game keeps its own.
			ReadConfigure readConfigure = new ReadConfigure();
			readConfigure.ReadConfigureText();
			readConfigure.InitPlayerAddData();
			GameData.ResetMyBuyedCapicityCard();
			GameData.SaveIsFirstTimeStartGame(false);
		}

		if(loadingWhichScene == LoadGameScene.Loading_Playing)
		{
			Application.LoadLevel("PlayingScene");
		}
		else
		{
			Application.LoadLevel("MenuScene");
		}
	}
}
