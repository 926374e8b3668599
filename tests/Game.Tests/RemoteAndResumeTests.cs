using UnityEngine;
using Xunit;

/// <summary>The human's player on a TV box's remote, and the stick given back when play resumes.</summary>
public class RemoteAndResumeTests : MatchTest
{
    /// <summary>The human's player has the ball at his feet, in open play.</summary>
    private static Player GiveTheHumanTheBall(MyControlPlayer human)
    {
        Player body = human.m_dMyControlePlayerData.controlPlayer;
        Pitch.SetControlTeam(team_color.blue, body.m_player);
        Pitch.Ball().StopBall();
        Pitch.Ball().SetPosition(body.Pos() + body.Heading() * 0.4f + new Vector3(0f, 0.11f, 0f));
        return body;
    }

    [Fact]
    public void OnATvBoxTheRemotesDirectionRunsTheHumansPlayerAndAPasses()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        MyControlPlayer human = Pitch.m_dSoccerPitchData.m_pControlledPlayer;
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        Player passer = GiveTheHumanTheBall(human);
        float z = passer.transform.position.z;

        // The remote's stick pushed right: towards the red goal.
        EngineHost.SetAxis("Horizontal", 1f);
        EngineHost.RunFrames(15);
        Assert.True(PlayerData.rockPara.isRocking);
        Assert.True(passer.transform.position.z > z + 0.5f, "z " + z + " -> " + passer.transform.position.z);

        // Stick released with the ball at his feet again, then A.
        EngineHost.SetAxis("Horizontal", 0f);
        GiveTheHumanTheBall(human);
        float pressed = SoccerPitchData.LogicTime;
        Press(KeyCode.K);

        Assert.True(RunUntil(() => human.m_dMyControlePlayerData.controlPlayer != passer, 30));
        Assert.True(passer.lastKickTime >= pressed);
        Assert.Equal(team_color.blue, human.m_dMyControlePlayerData.controlPlayer.m_player.Team().Color());
        Assert.Empty(errors);
    }

    [Fact]
    public void OnATvBoxOnePressOfAWithoutTheBallSwitchesPlayerOnce()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        MyControlPlayer human = Pitch.m_dSoccerPitchData.m_pControlledPlayer;
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        // Red has the ball; the human's player is far enough from it not to win it meanwhile.
        MyPlayerBase carrier = Pitch.GetRedTeam().GetMembers()[10], current = Pitch.GetBlueTeam().GetMembers()[6];
        carrier.m_dMyPlayerBaseData.m_pPlayer.transform.position = new Vector3(20f, 0f, 0f);
        Pitch.Ball().SetPosition(new Vector3(20f, 0.11f, 0f));
        Pitch.SetControlTeam(team_color.red, carrier);
        current.m_dMyPlayerBaseData.m_pPlayer.transform.position = new Vector3(0f, 0f, -15f);
        human.SetControlPlayer(current.m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunWithoutBall.GetInstance());

        // A acts as it is released: the teammate one switch gives, as the players stand then.
        EngineHost.SetKey(KeyCode.K, true);
        EngineHost.RunFrames(1);
        EngineHost.SetKey(KeyCode.K, false);
        MyPlayerBase next = null;
        Assert.True(RunUntil(() => human.m_dMyControlePlayerData.controlPlayer.m_player != current
            || (next = current.Team().GetNextControlPlayer(current)) == null, 5));
        Assert.Same(next, human.m_dMyControlePlayerData.controlPlayer.m_player);
    }

    [Fact]
    public void ResumingOpenPlayFromThePauseGivesTheStickBack()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        Press(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        Press(KeyCode.Escape);
        Assert.Equal(1f, Time.timeScale);

        Assert.True(MonoInstance<UI_DoubleTouch>.instance.IsShowing());
        Vector2 stick = new Vector2((UI_DoubleTouch.RockStartPosition.x + 0.08f) * Screen.width, UI_DoubleTouch.RockStartPosition.y * Screen.height);
        // Each phase for two frames, as a frame may pass without a logic step to read it.
        foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Stationary })
        {
            EngineHost.AddTouch(phase, stick, Vector2.zero);
            EngineHost.RunFrames(1);
        }
        Assert.True(PlayerData.rockPara.isRocking);
        Assert.Empty(errors);
    }
}
