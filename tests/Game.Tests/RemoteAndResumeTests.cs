using UnityEngine;
using Xunit;

/// <summary>The human's player on a TV box's remote, and the stick given back when play resumes.</summary>
public class RemoteAndResumeTests : MatchTest
{
    private static void Press(KeyCode key)
    {
        EngineHost.SetKey(key, true);
        EngineHost.RunFrames(1);
        EngineHost.SetKey(key, false);
        EngineHost.RunFrames(1);
    }

    [Fact]
    public void OnATvBoxTheRemotesDirectionRunsTheHumansPlayerAndAPasses()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        MyControlPlayer human = Pitch.m_dSoccerPitchData.m_pControlledPlayer;
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying
            && human.m_dMyControlePlayerData.controlPlayer.m_player == Pitch.GetBlueTeam().GetControllingPlayer()
            && human.m_dMyControlePlayerData.controlPlayer.CanPassBall(), 600));
        Player passer = human.m_dMyControlePlayerData.controlPlayer;
        float z = passer.transform.position.z;

        // The remote's stick pushed right: towards the red goal.
        EngineHost.SetAxis("Horizontal", 1f);
        EngineHost.RunFrames(20);
        Assert.True(PlayerData.rockPara.isRocking);
        Assert.True(passer.transform.position.z > z + 0.5f, "z " + z + " -> " + passer.transform.position.z);
        Press(KeyCode.K);

        Assert.True(RunUntil(() => human.m_dMyControlePlayerData.controlPlayer != passer, 90));
        Assert.Same(MyControlPlayerStates.RunToReceiveBall.GetInstance(), human.GetFSM().GetCurrentState());
        Assert.Equal(team_color.blue, human.m_dMyControlePlayerData.controlPlayer.m_player.Team().Color());
        Assert.True(Pitch.Ball().GetVelocity().z > 1f);
        // The menus' blank game window and exit dialog read the remote too, and stop at their
        // empty focus lists (README).
        Assert.All(errors, e => Assert.Contains("InputJoystickButtonContainerList.cs:line 61", e));
    }

    [Fact]
    public void OnATvBoxOnePressOfAWithoutTheBallSwitchesPlayerOnce()
    {
        AndroidUnityInteract.IsTVModeGame = true;
        MyControlPlayer human = Pitch.m_dSoccerPitchData.m_pControlledPlayer;
        // Far enough from the ball not to win it meanwhile.
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying && Pitch.GetRedTeam().InControl()
            && human.GetFSM().GetCurrentState() == MyControlPlayerStates.RunWithoutBall.GetInstance()
            && (human.m_dMyControlePlayerData.controlPlayer.m_player.Pos() - SoccerBall.Pos()).magnitude > 10f, 3000));
        MyPlayerBase current = human.m_dMyControlePlayerData.controlPlayer.m_player;

        // The teammate that one switch gives, as the players stand when the press is read.
        MyPlayerBase next = null;
        Press(KeyCode.K);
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
