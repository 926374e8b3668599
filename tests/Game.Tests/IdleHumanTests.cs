using MyControlPlayerStates;
using UnityEngine;
using Xunit;

/// <summary>An idle human's side plays as the other side does.</summary>
public class IdleHumanTests : MatchTest
{
    private static MyControlPlayer Human { get { return Pitch.m_dSoccerPitchData.m_pControlledPlayer; } }

    private static void OneStep()
    {
        float time = SoccerPitchData.LogicTime;
        Assert.True(RunUntil(() => SoccerPitchData.LogicTime > time, 3));
    }

    [Fact]
    public void AReceiverPlaysTheBallInTheStepItReachesHim()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        MyPlayerBase receiver = Pitch.GetBlueTeam().GetMembers()[8];
        Player body = receiver.m_dMyPlayerBaseData.m_pPlayer;
        Pitch.SetControlTeam(team_color.blue, receiver);
        Human.SetControlPlayer(body, RunToReceiveBall.GetInstance());
        Human.m_dMyControlePlayerData.lastInputTime = SoccerPitchData.LogicTime - 3f;
        Pitch.Ball().StopBall();
        Pitch.Ball().SetPosition(body.Pos() + body.Heading() * 0.4f + new Vector3(0f, 0.11f, 0f));
        float arrived = SoccerPitchData.LogicTime;
        OneStep();
        Assert.Equal(arrived, body.lastKickTime);
        Assert.Empty(errors);
    }
}
