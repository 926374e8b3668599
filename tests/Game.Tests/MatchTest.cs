using UnityEngine;

/// <summary>A quick-play match on the imported data, built as the program's playing scene builds it.</summary>
public abstract class MatchTest : GameTest
{
    protected MatchTest()
    {
        ReadConfigure reader = new ReadConfigure();
        reader.ReadConfigureText();
        reader.InitPlayerAddData();
        GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_QuickPlay);
        GameData.SaveQuickPlayMyTeamNumber(3);
        ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(3));
        GameData.SaveQucikPlayeOppsTeamNumber(7);
        GameData.SaveQuickPlayGameTime(0);
        // The program's match scene, with the UI_Manage that the menu scene would have kept.
        Program.FillSceneTable();
        System.Action playingScene = EngineHost.Scenes["PlayingScene"];
        EngineHost.Scenes["PlayingScene"] = () =>
        {
            Program.BuildUIManage();
            playingScene();
        };
        Application.LoadLevel("PlayingScene");
        EngineHost.RunFrames(2);
    }

    public override void Dispose()
    {
        EngineHost.Scenes.Clear();
        base.Dispose();
    }

    protected static SoccerPitch Pitch { get { return SoccerPitch.GetInstance(); } }
}
