using UnityEngine;

/// <summary>A quick-play match on the imported data, built as the playing scene builds it.</summary>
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
        EngineHost.Scenes.Clear();
        EngineHost.Scenes["PlayingScene"] = () =>
        {
            new GameObject("UI_Manage", typeof(UI_Manage));
            new GameObject("SoccerPitch", typeof(SoccerPitch));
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
