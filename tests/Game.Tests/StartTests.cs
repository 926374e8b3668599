using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start: the scene GameLoading imports the data tables once, then loads the next scene.</summary>
public class StartTests : GameTest
{
    private GameObject loading, menu, playing;

    public StartTests()
    {
        // The target scene is a static that outlives a test, so it is set here and again in
        // Dispose. Loading_UI sends GameLoading on to the menu.
        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_UI;
        EngineHost.Scenes.Clear();
        EngineHost.Scenes["GameLoading"] = () => loading = new GameObject("GameLoading", typeof(GameLoadingControl));
        EngineHost.Scenes["MenuScene"] = () => menu = new GameObject("Menu");
        EngineHost.Scenes["PlayingScene"] = () => playing = new GameObject("SoccerPitch");
    }

    public override void Dispose()
    {
        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_UI;
        EngineHost.Scenes.Clear();
        base.Dispose();
    }

    private void LoadGameLoading()
    {
        Application.LoadLevel("GameLoading");
        // The tests expect the import and the next scene's load to be done within these three
        // frames.
        EngineHost.RunFrames(3);
    }

    [Fact]
    public void FirstStartImportsTeamsPlayersAndThePoolThenLoadsTheMenu()
    {
        LoadGameLoading();

        Assert.True(menu != null);
        Assert.True(loading == null);
        Assert.False(GameData.ReadIsFirstTimeStartGame());
        SquadData squadData = new SquadData();
        int[] clubPlayers = new int[0];
        // For each id from 0 to 31, both the club and the country record must carry that ID. Their
        // 11 starters' positions must follow the squad layout chosen by teamSquad, and all 7
        // substitutes must exist. The last substitute must also have added stats.
        for (int id = 0; id < 32; id++)
        {
            foreach (CountryTeamProperties team in new[] { ReadTeamAndPlayerData.GetTeamClubInitialData(id), ReadTeamAndPlayerData.GetTeamCountryInitialData(id) })
            {
                Assert.Equal(id, team.ID);
                for (int i = 0; i < 11; i++)
                    Assert.Equal(squadData.MySquadName[team.teamSquad, i], ReadTeamAndPlayerData.GetPlayerInitialData(team.teammatesStarting[i]).stand);
                Assert.Equal(7, team.teammatesSubstitutes.Count(p => ReadTeamAndPlayerData.GetPlayerInitialData(p) != null));
                Assert.NotNull(ReadTeamAndPlayerData.GetClubPlayerAddData(team.teammatesSubstitutes[6]));
            }
            CountryTeamProperties club = ReadTeamAndPlayerData.GetTeamClubInitialData(id);
            // Every club's starters and substitutes are gathered here, so the pool can be checked
            // against them below.
            clubPlayers = clubPlayers.Concat(club.teammatesStarting).Concat(club.teammatesSubstitutes).ToArray();
        }

        int poolSize = GameData.ReadClubModeStorePlayerNumber();
        GameData.ReadClubModeStorePlayers();
        int[] pool = GameData.Club_Mode_Store_Players_ID.Take(poolSize).ToArray();
        // The pool holds at least 8 players, none of them in a club's squad, and its grades are
        // exactly 0 to 4.
        Assert.True(poolSize >= 8);
        Assert.Empty(pool.Intersect(clubPlayers));
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, pool.Select(p => ReadTeamAndPlayerData.GetPlayerInitialData(p).grade).Distinct().OrderBy(g => g));
        GameData.ReadMyBuyedCapicityCard();
        Assert.Equal(GameData.My_Buyed_Capicity_Card_Default_Value, GameData.My_Buyed_Capicity_Card);
    }

    [Fact]
    public void ALaterStartKeepsTheSavedGameAndLoadsTheSceneAsked()
    {
        LoadGameLoading();
        PlayerAddProperties trained = ReadTeamAndPlayerData.GetClubPlayerAddData(0);
        trained.speed = 5;
        ReadTeamAndPlayerData.SetClubPlayerAddData(trained);
        PlayerPrefs.Save();

        // The program starts again on the same saved game.
        string prefs = EngineHost.PlayerPrefsPath;
        // The prefs path is kept across Reset and set back, so the restarted engine reads the same
        // saved file.
        EngineHost.Reset();
        EngineHost.PlayerPrefsPath = prefs;
        // Cleared so the next assertion sees the menu built by the second start, not the one left
        // from the first.
        menu = null;
        LoadGameLoading();

        Assert.True(menu != null);
        // The trained speed of 5 survives, so the second start did not import the tables over the
        // saved game.
        Assert.Equal(5, ReadTeamAndPlayerData.GetClubPlayerAddData(0).speed);

        // The squad screen starts a match through GameLoading.
        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_Playing;
        // With Loading_Playing as the target, GameLoading loads the match scene, and the menu
        // object is destroyed.
        LoadGameLoading();

        Assert.True(playing != null);
        Assert.True(menu == null);
        Assert.Equal(5, ReadTeamAndPlayerData.GetClubPlayerAddData(0).speed);
    }
}
