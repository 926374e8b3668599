/*
 * Checks that a side whose human has not touched the stick for a while plays as the computer side
 * does. ChaserBehindTheBall stages a fixed layout and runs one logic step, and the tests then
 * check which player the human controls. A third test checks that a receiver kicks the ball in the
 * same step it reaches him. OneStep waits on the pitch's logic clock rather than on frames,
 * because a run of the host need not advance logic time.
 */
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
        // Waits, within the limit of 3, for logic time to pass its starting value, so the
        // assertions that follow see at least one logic step.
        Assert.True(RunUntil(() => SoccerPitchData.LogicTime > time, 3));
    }

    /// <summary>
    /// Red has the ball; blue's chaser, the human's player, is on the wrong side of it, and another
    /// blue player is nearest it. The human last touched the stick 3 s ago when idle, else just now.
    /// </summary>
    private static void ChaserBehindTheBall(bool idle, out Player behind, out Player nearest)
    {
        // Kick-off must finish and play begin first, so the players' state machines act on the
        // staged positions.
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        SoccerTeam blue = Pitch.GetBlueTeam();
        Vector3 spot = new Vector3(20f, 0f, 0f);
        MyPlayerBase carrier = Pitch.GetRedTeam().GetMembers()[10];
        carrier.m_dMyPlayerBaseData.m_pPlayer.transform.position = spot;
        Pitch.Ball().SetPosition(spot + new Vector3(0f, 0.11f, 0f));
        Pitch.SetControlTeam(team_color.red, carrier);
        behind = blue.GetMembers()[10].m_dMyPlayerBaseData.m_pPlayer;
        // Along the facing of blue's home goal, this player goes 6 units to one side of the spot
        // and the nearest player 2 units to the other, so the nearest player is clearly closer to
        // the ball.
        behind.transform.position = spot + blue.HomeGoal().Facing() * 6f;
        nearest = blue.GetMembers()[5].m_dMyPlayerBaseData.m_pPlayer;
        nearest.transform.position = spot - blue.HomeGoal().Facing() * 2f;
        Human.SetControlPlayer(behind, RunWithoutBall.GetInstance());
        // The chaser is also set as the team's stealing player, so a handover shows as this field
        // changing.
        blue.m_dSoccerTeamData.m_pPlayerStealing = behind.m_player;
        // Idle means the last input was 3 seconds of logic time ago, and active means the last
        // input was now.
        Human.m_dMyControlePlayerData.lastInputTime = SoccerPitchData.LogicTime - (idle ? 3f : 0f);
        OneStep();
    }

    [Fact]
    public void AnIdleHumansSideHandsControlToThePlayerNearestTheBall()
    {
        Player behind, nearest;
        ChaserBehindTheBall(true, out behind, out nearest);
        Assert.Same(nearest, Human.m_dMyControlePlayerData.controlPlayer);
        Assert.Same(nearest.m_player, Pitch.GetBlueTeam().m_dSoccerTeamData.m_pPlayerStealing);
        // Besides passing control and the stealing role to the nearest player, the old chaser's
        // sub state machine is left with no current state.
        Assert.Null(behind.m_player.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState());
        Assert.Empty(errors);
    }

    [Fact]
    public void AnActiveHumanKeepsHisPlayer()
    {
        Player behind, nearest;
        ChaserBehindTheBall(false, out behind, out nearest);
        // With fresh input the human keeps his chosen player, even though another blue player is
        // nearer the ball.
        Assert.Same(behind, Human.m_dMyControlePlayerData.controlPlayer);
        Assert.Empty(errors);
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
        // The ball is stopped 0.4 units in front of the receiver, at the same 0.11 height used for
        // the carrier's ball.
        Pitch.Ball().SetPosition(body.Pos() + body.Heading() * 0.4f + new Vector3(0f, 0.11f, 0f));
        float arrived = SoccerPitchData.LogicTime;
        OneStep();
        // A kick time equal to the time taken before the step means the ball was played in the
        // step it arrived, not in a later one.
        Assert.Equal(arrived, body.lastKickTime);
        Assert.Empty(errors);
    }
}
